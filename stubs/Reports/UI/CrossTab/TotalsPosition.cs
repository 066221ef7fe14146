/*
 * Stand-in for the reporting engine's places of a cross tab's totals.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum TotalsPosition {
		AfterData,
		BeforeData
	}
}
