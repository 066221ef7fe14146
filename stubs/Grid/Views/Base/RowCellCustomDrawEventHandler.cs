/*
 * Stand-in for the grid library's handler of custom cell painting.
 */
namespace DevExpress.XtraGrid.Views.Base {
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
