/*
 * Stand-in for the reporting engine's summary functions of a cross-tab data field.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum SummaryType {
		Count,
		Sum,
		Min,
		Max,
		Average,
		StdDev,
		StdDevp,
		Var,
		Varp,
		CountDistinct,
		Median,
		Mode
	}
}
