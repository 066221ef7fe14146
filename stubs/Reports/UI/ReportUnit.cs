/*
 * Stand-in for the reporting engine's measurement units of a report.
 */
namespace DevExpress.XtraReports.UI {
	public enum ReportUnit {
		HundredthsOfAnInch,
		TenthsOfAMillimeter,
		Pixels
	}
}
