/*
 * Stand-in for the reporting engine's ways a cross-tab data field shows its summaries.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum SummaryDisplayType {
		Default,
		AbsoluteVariation,
		PercentVariation,
		PercentOfColumn,
		PercentOfRow,
		PercentOfColumnGrandTotal,
		PercentOfRowGrandTotal,
		PercentOfGrandTotal,
		RankInColumnSmallestToLargest,
		RankInColumnLargestToSmallest,
		RankInRowSmallestToLargest,
		RankInRowLargestToSmallest
	}
}
