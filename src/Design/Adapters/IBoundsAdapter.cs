/*
 * A contract for an object that spans top and bottom bands and is positioned through
 * screen-coordinate bounds.
 */
namespace DevExpress.XtraReports.Design.Adapters {
    using System.Drawing;
    using DevExpress.XtraReports.UI;

    public interface IBoundsAdapter {
        Band TopBand { get; }
        Band BottomBand { get; }
        void SetScreenBounds(RectangleF screenRect);
    }
}
