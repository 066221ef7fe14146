/*
 * Designer of a chart control: the chart's design-time navigation, whose zoom rectangle its
 * behaviour draws over the chart, and the mouse target that hands the chart its mouse.
 */
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.Design.Behaviours;

namespace DevExpress.XtraReports.Design {
	[DesignerBehaviour(typeof(ChartDesignerBehaviour))]
	[MouseTarget(typeof(MouseTargets.ChartMouseTarget))]
	public partial class XRChartDesigner {
		public ChartNavigationController NavigationController { get; } = new ChartNavigationController();
	}
}
