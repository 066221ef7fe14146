/*
 * Stand-in for the grid library's ways of editing a cell.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public enum GridEditingMode {
		Default,
		Inplace,
		EditForm,
		EditFormInplace
	}
}
