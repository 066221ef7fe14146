/*
 * Change notifications the commands raise through the control designers: for one property of many
 * components at once.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public static void RaiseComponentsChanging(IComponentChangeService changeService, IEnumerable components, params string[] propNames) {
			foreach(IComponent component in components)
				foreach(string propName in propNames)
					RaiseComponentChanging(changeService, component, propName);
		}
		public static void RaiseComponentsChanged(IComponentChangeService changeService, IEnumerable components, string propName) {
			foreach(IComponent component in components)
				RaiseComponentChanged(changeService, component, propName, null, null);
		}
	}
}
