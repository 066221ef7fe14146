/*
 * Stand-in for the chart library's designer wrapper that lets a chart's inner object (a series, an
 * annotation) be selected in the designer: it holds the object and the chart it belongs to.
 */
using System.ComponentModel;

namespace DevExpress.XtraCharts.Design {
	public partial class FakeComponent : Component {
		public FakeComponent(object obj, IComponent parent) {
			Object = obj;
			Parent = parent;
		}
		public object Object { get; }
		public IComponent Parent { get; }
	}
}
