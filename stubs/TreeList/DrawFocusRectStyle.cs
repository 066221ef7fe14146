/*
 * Stand-in for the UI suite's styles of a tree list's focus rectangle.
 */
namespace DevExpress.XtraTreeList {
	public enum DrawFocusRectStyle {
		None,
		CellFocus,
		RowFocus,
		RowFullFocus
	}
}
