/*
 * Stand-in for the reporting engine's summary range: over what a label's summary runs.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryRunning {
		None,
		Group,
		Page,
		Report
	}
}
