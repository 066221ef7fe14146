/*
 * Resizes a table row dragged in the designer, applies the new bounds through the row designer,
 * and grows or shrinks the table by the same height change.
 */
namespace DevExpress.XtraReports.Design.Adapters {
    using System.Drawing;
    using DevExpress.XtraReports.UI;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting.Native;
    using System;

    class TableRowBoundsAdapter : BoundsAdapter {
        XRTableRow Row { get { return (XRTableRow)XRControl; } }
        XRTableRowDesigner XRTableRowDesigner { get { return (XRTableRowDesigner)Designer; } }

        public TableRowBoundsAdapter(XRTableRow xrTableRow, IServiceProvider servProvider)
            : base(xrTableRow, servProvider) {
        }
        public override void SetScreenBounds(RectangleF screenRect) {
            float decreaseValue = ZoomService.FromScaledPixels(screenRect.Height, XRControl.Dpi) - Row.HeightF;
            RectangleF boundsInReportUnits = BandViewSvc.ScreenToControl(screenRect, XRControl.Parent);
            // A changed top means the upper edge was dragged. For example, a 30-high row dragged
            // to 40 gives 10, so the table top moves up 10 and its height grows 10, which keeps
            // the bottom fixed.
            bool shouldChangeTableWhenResizingMain = !FloatsComparer.Default.FirstEqualsSecond(Row.TopF, boundsInReportUnits.Y);
            XRTableRowDesigner.SetSpecifiedRowBounds(boundsInReportUnits);
            if (shouldChangeTableWhenResizingMain)
                Row.Table.TopF -= decreaseValue;
            Row.Table.HeightF += decreaseValue;
        }
    }
}
