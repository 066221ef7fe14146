/*
 * Describes one band drop zone: the band it targets and its rectangle, with IsReplace telling a
 * replace drop from an insertion next to the band.
 */
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class BandPositionInfo : PositionBase {
        public bool IsReplace { get; }
        public Band TargetBand { get { return (Band)TargetControl; } }
        public BandPositionInfo(Band band, RectangleF rect, bool isReplace)
            : base(band, rect) {
            IsReplace = isReplace;
        }
    }
}
