/*
 * Stand-in for the reporting engine's summary functions of expressions (sumAvg, sumCount, ...).
 */
namespace DevExpress.XtraReports.Expressions.Native {
	public enum ExpressionSummaryFunc {
		Avg,
		Count,
		CountDistinct,
		Max,
		Min,
		Median,
		Sum,
		StdDev,
		StdDevP,
		Var,
		VarP,
		RecordNumber,
		Percentage,
		RunningSum,
		WeightedAvg
	}
}
