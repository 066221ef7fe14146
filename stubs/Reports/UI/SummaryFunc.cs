/*
 * Stand-in for the reporting engine's summary functions.
 */
namespace DevExpress.XtraReports.UI {
	public enum SummaryFunc {
		Avg,
		Count,
		Sum,
		Max,
		Min,
		Median,
		WeightedAvg
	}
}
