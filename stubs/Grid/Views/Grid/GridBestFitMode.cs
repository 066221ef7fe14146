/*
 * Stand-in for the grid library's ways of fitting column widths.
 */
namespace DevExpress.XtraGrid.Views.Grid {
	public enum GridBestFitMode {
		Default,
		Fast,
		Full
	}
}
