/*
 * Stand-in for the grid library's place of the row that adds an item.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public enum NewItemRowPosition {
		None,
		Top,
		Bottom
	}
}
