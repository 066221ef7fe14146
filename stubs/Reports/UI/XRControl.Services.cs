/*
 * Stand-in for the reporting engine's report control: the nested controls of a control (a report's
 * bands and a band's sub-bands among them) and the data-binding mode it works out from its own
 * bindings and those of its nested controls.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public IEnumerable<T> AllControls<T>() where T : XRControl {
			foreach(XRControl control in ChildControls) {
				if(control is T item)
					yield return item;
				foreach(T child in control.AllControls<T>())
					yield return child;
			}
		}
		internal virtual IEnumerable<XRControl> ChildControls { get { return Controls; } }
		public DataBindingMode GetBindingMode(DataBindingMode defaultMode) {
			foreach(XRControl control in new[] { this }.Concat(AllControls<XRControl>())) {
				if(control.ExpressionBindings.Count > 0)
					return defaultMode.HasExpressions() ? defaultMode : DataBindingMode.Expressions;
				if(control.DataBindings.Count > 0)
					return DataBindingMode.Bindings;
			}
			return defaultMode;
		}
	}
}
