/*
 * Stand-in for the reporting engine's report control: the nested controls of a control and the
 * data-binding mode it works out from its own bindings.
 */
using System.Collections.Generic;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public IEnumerable<T> AllControls<T>() where T : XRControl {
			foreach(XRControl control in Controls) {
				if(control is T item)
					yield return item;
				foreach(T child in control.AllControls<T>())
					yield return child;
			}
		}
		public DataBindingMode GetBindingMode(DataBindingMode defaultMode) {
			return defaultMode;
		}
	}
}
