/*
 * Stand-in for the grid library's arguments of custom cell painting: where and with what the cell
 * is painted, its row, column and drawing info; a handler that paints it sets Handled.
 */
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base {
	public partial class RowCellCustomDrawEventArgs {
		public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cell) {
			Cache = cache;
			Bounds = bounds;
			Appearance = appearance;
			RowHandle = rowHandle;
			Column = column;
			Cell = cell;
		}
		public GraphicsCache Cache { get; }
		public Rectangle Bounds { get; }
		public AppearanceObject Appearance { get; }
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public object Cell { get; }
		public bool Handled { get; set; }
	}
}
