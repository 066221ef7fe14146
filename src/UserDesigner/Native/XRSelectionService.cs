/*
 * Selection service of the designer: forwards to the host's own service and passes its selection
 * events on, except while locked, when they are held back.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class XRSelectionService : ISelectionService {
		readonly ISelectionService inner;
		int lockCount;
		public XRSelectionService(ISelectionService inner) {
			this.inner = inner;
			// Selection events are re-raised with this service as sender, and are dropped rather
			// than queued while locked.
			inner.SelectionChanged += (s, e) => { if(!IsLocked) SelectionChanged?.Invoke(this, e); };
			inner.SelectionChanging += (s, e) => { if(!IsLocked) SelectionChanging?.Invoke(this, e); };
		}
		public bool IsLocked { get { return lockCount > 0; } }
		/// <summary>
		/// Despite the names, these lock this service's selection events; locks nest by count, and
		/// an unlock at zero is ignored.
		/// </summary>
		public void LockComponentChanged() {
			lockCount++;
		}
		public void UnlockComponentChanged() {
			if(lockCount > 0)
				lockCount--;
		}
		public event EventHandler SelectionChanged;
		public event EventHandler SelectionChanging;
		/// <summary>
		/// Queries and changes of the selection always go straight to the inner service; only the
		/// notifications are held back.
		/// </summary>
		public object PrimarySelection { get { return inner.PrimarySelection; } }
		public int SelectionCount { get { return inner.SelectionCount; } }
		public bool GetComponentSelected(object component) {
			return inner.GetComponentSelected(component);
		}
		public ICollection GetSelectedComponents() {
			return inner.GetSelectedComponents();
		}
		public void SetSelectedComponents(ICollection components) {
			inner.SetSelectedComponents(components);
		}
		public void SetSelectedComponents(ICollection components, SelectionTypes selectionType) {
			inner.SetSelectedComponents(components, selectionType);
		}
	}
}
