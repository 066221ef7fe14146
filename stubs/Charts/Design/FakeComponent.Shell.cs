/*
 * Stand-in for the chart library's design-time component that stands for a chart element (a
 * series, an axis) so the designer can select it; Object is that element.
 */
using System.ComponentModel;

namespace DevExpress.XtraCharts.Design {
	public partial class FakeComponent {
		public FakeComponent(object obj) {
			Object = obj;
		}
	}
}
