/*
 * Groups a SmartTagState, a floating-point rectangle and two flags into one mutable object with no
 * logic or validation of its own.
 */
namespace DevExpress.XtraReports.Design {
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;
    using DevExpress.Utils;
    using DevExpress.XtraReports;
    using DevExpress.Skins;
    using DevExpress.XtraRichEdit;
    public class SmartTagViewInfo {
        public SmartTagState SmartTagState { get; set; }
        /// <summary>
        /// RectangleF keeps fractional coordinates, and nothing here rounds or checks them.
        /// </summary>
        public RectangleF SmartTagRect { get; set; }
        public bool IsWinControlItem { get; set; }
        public bool RightToLeft { get; set; }
    }
}
