/*
 * Stand-in for the reporting engine's summary functions.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryFunc {
		Sum,
		Avg,
		Count,
		Min,
		Max
	}
}
