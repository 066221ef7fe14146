/*
 * Tells whether the designer may change or delete components: a control locked in the designer,
 * or placed in a locked container, stays as it is; nothing is deleted while the report shows a
 * translation, and never a component inherited from a base report. One instance serves each
 * designer host.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class LockService {
		readonly IDesignerHost host;
		public static LockService GetInstance(IDesignerHost host) {
			LockService service = host.GetService(typeof(LockService)) as LockService;
			if(service == null) {
				service = new LockService(host);
				host.AddService(typeof(LockService), service);
			}
			return service;
		}
		LockService(IDesignerHost host) {
			this.host = host;
		}
		public bool CanDeleteComponents(IEnumerable components) {
			ILocalizationService localizationService = host.GetService(typeof(ILocalizationService)) as ILocalizationService;
			if(localizationService != null && localizationService.RestrictsEditing)
				return false;
			foreach(IComponent component in components) {
				InheritanceAttribute attribute = (InheritanceAttribute)TypeDescriptor.GetAttributes(component)[typeof(InheritanceAttribute)];
				if(attribute != null && attribute.InheritanceLevel != InheritanceLevel.NotInherited)
					return false;
			}
			return true;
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
