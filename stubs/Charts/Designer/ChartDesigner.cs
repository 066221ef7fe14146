/*
 * Stand-in for the chart library's designer dialog over a chart.
 */
namespace DevExpress.XtraCharts.Designer {
	public partial class ChartDesigner {
		public ChartDesigner(object chart) {
			Chart = chart;
		}
		public object Chart { get; private set; }
		public string Caption { get; set; }
	}
}
