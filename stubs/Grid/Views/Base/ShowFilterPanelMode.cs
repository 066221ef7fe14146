/*
 * Stand-in for the grid library's choice of when the filter panel shows.
 */
namespace DevExpress.XtraGrid.Views.Base {
	public enum ShowFilterPanelMode {
		Default,
		ShowAlways,
		Never
	}
}
