/*
 * Stand-in for the reporting engine's units of a report's sizes.
 */
namespace DevExpress.XtraReports.UI {
	public enum ReportUnit {
		HundredthsOfAnInch,
		TenthsOfAMillimeter,
		Pixels
	}
}
