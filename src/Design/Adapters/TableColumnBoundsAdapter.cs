/*
 * Resizes a column of table cells dragged in the designer. The dragged screen rectangle is
 * converted to report units, and each selected cell gets the new width and position through its
 * own cell adapter. Holding Shift switches from proportional resizing, where the cell adapters
 * spread the change, to specified resizing, where the table's width and left edge are adjusted
 * directly.
 */
namespace DevExpress.XtraReports.Design.Adapters {
    using System;
    using DevExpress.XtraReports.UI;
    using System.Drawing;
    using DevExpress.XtraPrinting.Native;
    class TableColumnBoundsAdapter : BoundsAdapter {
        XRControl[] controls;
        ResizeBehaviour resizeMode;
        XRTableCell MainCell { get { return (XRTableCell)XRControl; } }
        public TableColumnBoundsAdapter(XRControl xrControl, IServiceProvider servProvider)
            : base(xrControl, servProvider) {
        }
        /// <summary>
        /// The first cell in the array becomes the main cell that drives the offset and the edge
        /// check, so the array must be non-empty and hold only table cells.
        /// </summary>
        public TableColumnBoundsAdapter(XRControl[] controls, IServiceProvider servProvider, bool isShiftPressed)
            : this(controls[0], servProvider) {
            this.controls = controls;
            resizeMode = isShiftPressed ? ResizeBehaviour.NonProportional : ResizeBehaviour.Proportional;
        }
        public override void SetScreenBounds(RectangleF screenRect) {
            // Growth in report units: a main cell 100 wide dragged to 120 gives 20, and shrinking
            // gives a negative value.
            float widthOffset = ZoomService.FromScaledPixels(screenRect.Width, XRControl.Dpi) - MainCell.WidthF;
            float xPosition = screenRect.X;
            RectangleF controlBounds = BandViewSvc.ScreenToControl(screenRect, XRControl.Band);
            controlBounds = XRControl.Parent.RectangleFFromBand(controlBounds);
            // A left edge that no longer matches the main cell means the left side was dragged, so
            // the table must move as well as widen.
            bool shouldChangeTableWhenResizingMain = !FloatsComparer.Default.FirstEqualsSecond(MainCell.LeftF, controlBounds.X);
            foreach(XRTableCell xrTableCell in controls) {
                TableCellBoundsAdapter cellAdapter = ((TableCellBoundsAdapter)BoundsAdapterService.GetAdapter(xrTableCell, ServiceProvider));
                RectangleF cellBounds = xrTableCell.BoundsF;
                // Each cell takes the dragged width and X but keeps its own Y and height.
                cellBounds.Width = screenRect.Width;
                cellBounds.X = xPosition;
                if(resizeMode == ResizeBehaviour.Proportional) {
                    cellAdapter.SetProportionalBounds(cellBounds);
                } else {
                    cellAdapter.SetSpecifiedBounds(cellBounds);
                }
            }
            // Proportional resizing leaves the table size to the cell adapters. Otherwise the
            // table absorbs the change, and when the left edge moved it also shifts left by the
            // same amount so its right edge stays put.
            if(resizeMode != ResizeBehaviour.Proportional) {
                if(shouldChangeTableWhenResizingMain)
                    MainCell.Row.Table.LeftF -= widthOffset;
                MainCell.Row.Table.WidthF += widthOffset;
            }
        }
    }
}
