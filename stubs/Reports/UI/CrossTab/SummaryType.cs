/*
 * Stand-in for the reporting engine's kinds of summary a cross-tab data field shows.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum SummaryType {
		Sum,
		Average,
		Min,
		Max,
		Count
	}
}
