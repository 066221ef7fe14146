/*
 * Base of the designers of report controls: change notifications of one property without values,
 * and of a component given as an object.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public static void RaiseComponentChanging(IComponentChangeService changeService, object component, string propName) {
			RaiseComponentChanging(changeService, (IComponent)component, propName);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component, string propName) {
			RaiseComponentChanged(changeService, component, propName, null, null);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, object component, string propName, object oldValue, object newValue) {
			RaiseComponentChanged(changeService, (IComponent)component, propName, oldValue, newValue);
		}
	}
}
