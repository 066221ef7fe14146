/*
 * Stand-in for the reporting engine's ways a cross tab wider than a page is printed.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum PrintLayout {
		Tabular,
		AcrossThenDown
	}
}
