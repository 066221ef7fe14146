/*
 * Stand-in for the grid library's handler that picks a cell's editor.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}
