/*
 * Stand-in for the reporting engine's ranges a summary runs over.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryRunning {
		None,
		Group,
		Page,
		Report
	}
}
