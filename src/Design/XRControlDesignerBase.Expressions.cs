/*
 * Change notification for many components at once with no property named: the expression
 * bindings of a selection were reset.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public static void RaiseComponentsChanged(IComponentChangeService changeService, IEnumerable components) {
			foreach(IComponent component in components)
				RaiseComponentChanged(changeService, component);
		}
	}
}
