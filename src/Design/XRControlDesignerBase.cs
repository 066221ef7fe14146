/*
 * Base of the designers of report controls and bands: the designed control, whether it takes
 * child controls, and the component-change notifications that make an edit undoable and repaint
 * the view.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase : XRComponentDesigner {
		public XRControl XRControl { get { return Component as XRControl; } }
		public virtual bool CanHaveChildren { get { return false; } }
		public static void RaiseComponentChanging(IComponentChangeService changeService, IComponent component, string propName) {
			if(changeService != null)
				changeService.OnComponentChanging(component, GetProperty(component, propName));
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component, string propName, object oldValue, object newValue) {
			if(changeService != null)
				changeService.OnComponentChanged(component, GetProperty(component, propName), oldValue, newValue);
		}
		public static void RaiseComponentChanged(IComponentChangeService changeService, IComponent component) {
			if(changeService != null)
				changeService.OnComponentChanged(component, null, null, null);
		}
		static PropertyDescriptor GetProperty(IComponent component, string propName) {
			return string.IsNullOrEmpty(propName) ? null : TypeDescriptor.GetProperties(component)[propName];
		}
	}
}
