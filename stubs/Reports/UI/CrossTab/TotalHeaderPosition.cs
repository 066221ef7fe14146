/*
 * Stand-in for the reporting engine's places of a cross tab's total headers.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum TotalHeaderPosition {
		Outer,
		Inner
	}
}
