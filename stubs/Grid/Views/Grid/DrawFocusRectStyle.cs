/*
 * Stand-in for the grid library's style of the focus frame.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public enum DrawFocusRectStyle {
		Default,
		RowFocus,
		CellFocus,
		RowFullFocus,
		None
	}
}
