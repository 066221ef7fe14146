/*
 * Tells whether the designer may change or delete components: a control locked in the designer,
 * or placed in a locked container, stays as it is; nothing is deleted while the report shows a
 * translation, and never a component inherited from a base report. One instance serves each
 * designer host.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class LockService {
		readonly IServiceProvider servProvider;
		public static LockService GetInstance(IServiceProvider servProvider) {
			LockService service = servProvider.GetService(typeof(LockService)) as LockService;
			if(service == null) {
				service = new LockService(servProvider);
				IServiceContainer container = servProvider.GetService(typeof(IServiceContainer)) as IServiceContainer ?? servProvider as IServiceContainer;
				container?.AddService(typeof(LockService), service);
			}
			return service;
		}
		LockService(IServiceProvider servProvider) {
			this.servProvider = servProvider;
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
			ILocalizationService localizationService = servProvider.GetService(typeof(ILocalizationService)) as ILocalizationService;
			if(localizationService != null && localizationService.RestrictsEditing)
				return false;
			foreach(IComponent component in components) {
				InheritanceAttribute attribute = (InheritanceAttribute)TypeDescriptor.GetAttributes(component)[typeof(InheritanceAttribute)];
				if(attribute != null && attribute.InheritanceLevel != InheritanceLevel.NotInherited)
					return false;
				if(!CanDeleteComponent(component))
					return false;
			}
			return true;
		}
	}
}
