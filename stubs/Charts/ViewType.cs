/*
 * Stand-in for the chart library's kinds of series view.
 */
namespace DevExpress.XtraCharts {
	public enum ViewType {
		Bar,
		Line,
		Area,
		RangeBar,
		Pie,
		Doughnut,
		Radar,
		Polar,
		Point
	}
}
