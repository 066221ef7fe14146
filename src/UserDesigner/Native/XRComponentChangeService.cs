/*
 * Component change service of the designer: forwards to the host's own service and passes its
 * events on, except while locked, when change events are held back (for bulk changes such as a
 * wizard building a report).
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRComponentChangeService : IComponentChangeService {
		readonly IComponentChangeService inner;
		int lockCount;
		/// <summary>
		/// The inner service must not be null, since the constructor subscribes to all seven of its
		/// events at once.
		/// </summary>
		public XRComponentChangeService(IComponentChangeService inner) {
			this.inner = inner;
			// Each handler re-raises the inner event with this service as sender; while IsLocked
			// the event is dropped rather than queued, so unlocking does not replay changes made
			// during the lock.
			inner.ComponentAdded += (s, e) => { if(!IsLocked) ComponentAdded?.Invoke(this, e); };
			inner.ComponentAdding += (s, e) => { if(!IsLocked) ComponentAdding?.Invoke(this, e); };
			inner.ComponentChanged += (s, e) => { if(!IsLocked) ComponentChanged?.Invoke(this, e); };
			inner.ComponentChanging += (s, e) => { if(!IsLocked) ComponentChanging?.Invoke(this, e); };
			inner.ComponentRemoved += (s, e) => { if(!IsLocked) ComponentRemoved?.Invoke(this, e); };
			inner.ComponentRemoving += (s, e) => { if(!IsLocked) ComponentRemoving?.Invoke(this, e); };
			inner.ComponentRename += (s, e) => { if(!IsLocked) ComponentRename?.Invoke(this, e); };
		}
		/// <summary>
		/// lockCount counts nested locks: after two Lock calls, two Unlock calls are needed before
		/// events flow again.
		/// </summary>
		public bool IsLocked { get { return lockCount > 0; } }
		public void LockComponentChanged() {
			lockCount++;
		}
		/// <summary>
		/// An unlock at zero is ignored, so the count never goes negative.
		/// </summary>
		public void UnlockComponentChanged() {
			if(lockCount > 0)
				lockCount--;
		}
		public event ComponentEventHandler ComponentAdded;
		public event ComponentEventHandler ComponentAdding;
		public event ComponentChangedEventHandler ComponentChanged;
		public event ComponentChangingEventHandler ComponentChanging;
		public event ComponentEventHandler ComponentRemoved;
		public event ComponentEventHandler ComponentRemoving;
		public event ComponentRenameEventHandler ComponentRename;
		/// <summary>
		/// Notifications are forwarded even while locked; the inner service then raises its events,
		/// which the handlers above drop.
		/// </summary>
		public void OnComponentChanged(object component, MemberDescriptor member, object oldValue, object newValue) {
			inner.OnComponentChanged(component, member, oldValue, newValue);
		}
		public void OnComponentChanging(object component, MemberDescriptor member) {
			inner.OnComponentChanging(component, member);
		}
	}
}
