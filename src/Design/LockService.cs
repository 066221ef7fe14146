/*
 * Tells whether the designer may change a component: a control locked in the designer, or placed
 * in a locked container, stays as it is. A component can be deleted when it and the control that
 * holds it can be changed.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class LockService {
		public static LockService GetInstance(System.IServiceProvider servProvider) {
			LockService service = servProvider.GetService(typeof(LockService)) as LockService;
			if(service == null) {
				service = new LockService();
				IServiceContainer container = servProvider.GetService(typeof(IServiceContainer)) as IServiceContainer;
				if(container != null)
					container.AddService(typeof(LockService), service);
			}
			return service;
		}
		public bool CanChangeComponent(IComponent component) {
			XRControl control = component as XRControl;
			return control == null || !control.ActualLockedInUserDesigner;
		}
		public bool CanChangeControlParent(XRControl control, XRControl newParent) {
			if(!CanChangeComponent(control) || !CanChangeComponent(newParent))
				return false;
			return control.Parent == newParent || control.Parent == null || CanChangeComponent(control.Parent);
		}
		public bool CanChangeComponents(IEnumerable components) {
			foreach(IComponent component in components)
				if(!CanChangeComponent(component))
					return false;
			return true;
		}
		public bool CanDeleteComponent(IComponent component) {
			XRControl control = component as XRControl;
			return CanChangeComponent(component) && (control == null || control.Parent == null || CanChangeComponent(control.Parent));
		}
		public bool CanDeleteComponents(IEnumerable components) {
			foreach(IComponent component in components)
				if(!CanDeleteComponent(component))
					return false;
			return true;
		}
	}
}
