/*
 * Stand-in for the chart library's chart designer dialog, which the chart designer customization
 * service receives before it is shown.
 */
namespace DevExpress.XtraCharts.Designer {
	public partial class ChartDesigner {
	}
}
