/*
 * Applies a dragged width to a table cell, taken from the horizontal extent of a screen rectangle.
 * Proportional bounds keep the row's width: the cell beside the moved edge takes up the change.
 * Specified bounds change only this cell, so the row grows or shrinks by the change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Adapters {
	class TableCellBoundsAdapter : BoundsAdapter {
		XRTableCell Cell { get { return (XRTableCell)XRControl; } }
		public TableCellBoundsAdapter(XRTableCell cell, IServiceProvider servProvider) : base(cell, servProvider) {
		}
		public override void SetScreenBounds(RectangleF screenRect) {
			SetProportionalBounds(screenRect);
		}
		public void SetProportionalBounds(RectangleF screenBounds) {
			RectangleF bounds = BandViewSvc.ScreenToControl(screenBounds, XRControl.Parent);
			XRTableRow row = Cell.Row;
			int index = row.Cells.IndexOf(Cell);
			bool leftEdgeMoved = Math.Abs(bounds.X - Cell.LeftF) > 0.001f;
			int neighbourIndex = leftEdgeMoved ? index - 1 : index + 1;
			if(neighbourIndex < 0 || neighbourIndex >= row.Cells.Count)
				return;
			float[] widths = GetWidths(row);
			float total = widths[index] + widths[neighbourIndex];
			widths[index] = Math.Max(0, Math.Min(total, bounds.Width));
			widths[neighbourIndex] = total - widths[index];
			SetWidths(row, widths);
		}
		public void SetSpecifiedBounds(RectangleF screenBounds) {
			RectangleF bounds = BandViewSvc.ScreenToControl(screenBounds, XRControl.Parent);
			XRTableRow row = Cell.Row;
			float[] widths = GetWidths(row);
			widths[row.Cells.IndexOf(Cell)] = Math.Max(0, bounds.Width);
			SetWidths(row, widths);
		}
		static float[] GetWidths(XRTableRow row) {
			float[] widths = new float[row.Cells.Count];
			for(int i = 0; i < widths.Length; i++)
				widths[i] = row.Cells[i].WidthF;
			return widths;
		}
		void SetWidths(XRTableRow row, float[] widths) {
			System.ComponentModel.Design.IComponentChangeService changeService = GetService(typeof(System.ComponentModel.Design.IComponentChangeService)) as System.ComponentModel.Design.IComponentChangeService;
			for(int i = 0; i < widths.Length; i++) {
				XRTableCell cell = row.Cells[i];
				XRControlDesignerBase.RaiseComponentChanging(changeService, cell, nameof(XRTableCell.Weight));
				double oldWeight = cell.Weight;
				cell.Weight = widths[i];
				XRControlDesignerBase.RaiseComponentChanged(changeService, cell, TypeDescriptor.GetProperties(cell)[nameof(XRTableCell.Weight)], oldWeight, cell.Weight);
			}
		}
	}
}
