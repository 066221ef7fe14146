/*
 * Stand-in for the chart library's design-time component standing for a chart series.
 */
using System.ComponentModel;

namespace DevExpress.XtraCharts.Design {
	public partial class SeriesFakeComponent : Component {
	}
}
