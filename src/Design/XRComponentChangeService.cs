/*
 * Component change service over the host's own: it passes every call and event on, except that
 * ComponentChanged is held back while component changes are locked, so a batch of changes made in
 * one go reaches listeners only as the change notice its caller raises after unlocking.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRComponentChangeService : IComponentChangeService {
		readonly IComponentChangeService service;
		int lockCount;
		ComponentChangedEventHandler componentChanged;
		public XRComponentChangeService(IComponentChangeService service) {
			this.service = service;
			service.ComponentChanged += (sender, e) => {
				if(lockCount == 0)
					componentChanged?.Invoke(this, e);
			};
		}
		public void LockComponentChanged() {
			lockCount++;
		}
		public void UnlockComponentChanged() {
			if(lockCount > 0)
				lockCount--;
		}
		public event ComponentEventHandler ComponentAdded { add { service.ComponentAdded += value; } remove { service.ComponentAdded -= value; } }
		public event ComponentEventHandler ComponentAdding { add { service.ComponentAdding += value; } remove { service.ComponentAdding -= value; } }
		public event ComponentChangedEventHandler ComponentChanged { add { componentChanged += value; } remove { componentChanged -= value; } }
		public event ComponentChangingEventHandler ComponentChanging { add { service.ComponentChanging += value; } remove { service.ComponentChanging -= value; } }
		public event ComponentEventHandler ComponentRemoved { add { service.ComponentRemoved += value; } remove { service.ComponentRemoved -= value; } }
		public event ComponentEventHandler ComponentRemoving { add { service.ComponentRemoving += value; } remove { service.ComponentRemoving -= value; } }
		public event ComponentRenameEventHandler ComponentRename { add { service.ComponentRename += value; } remove { service.ComponentRename -= value; } }
		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue) {
			service.OnComponentChanged(component, member, oldValue, newValue);
		}
		public void OnComponentChanging(object component, MemberDescriptor member) {
			service.OnComponentChanging(component, member);
		}
	}
}
