/*
 * Stand-in for the reporting engine's what a cross tab's corner header shows.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum CornerHeaderDisplayMode {
		None,
		RowFieldNames,
		ColumnFieldNames
	}
}
