/*
 * Stand-in for the chart library's string ids.
 */
namespace DevExpress.XtraCharts.Localization {
	public enum ChartStringId {
		MenuAddSeries,
		MenuRemoveSeries,
		MenuEditAddAnnotation,
		MenuRemoveAnnotation,
		MenuLoad,
		MenuEditPalettes
	}
}
