/*
 * Stand-in for the grid library's choice of which cells show their editor buttons.
 */
namespace DevExpress.XtraGrid.Views.Base {
	public enum ShowButtonModeEnum {
		Default,
		ShowAlways,
		ShowForFocusedRow,
		ShowForFocusedCell,
		ShowOnlyInEditor
	}
}
