/*
 * Tells whether the designer may change a component: a control locked in the designer, or placed
 * in a locked container, stays as it is.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class LockService {
		public static LockService GetInstance(IDesignerHost host) {
			LockService service = host.GetService(typeof(LockService)) as LockService;
			if(service == null) {
				service = new LockService();
				host.AddService(typeof(LockService), service);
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
	}
}
