/*
 * Selection service over the host's own: it passes every call and event on, except that
 * SelectionChanged is held back while component changes are locked, so the selection settles once
 * a batch of changes is over.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class XRSelectionService : ISelectionService {
		readonly ISelectionService service;
		int lockCount;
		EventHandler selectionChanged;
		public XRSelectionService(ISelectionService service) {
			this.service = service;
			service.SelectionChanged += (sender, e) => {
				if(lockCount == 0)
					selectionChanged?.Invoke(this, e);
			};
		}
		public void LockComponentChanged() {
			lockCount++;
		}
		public void UnlockComponentChanged() {
			if(lockCount > 0)
				lockCount--;
		}
		public object PrimarySelection { get { return service.PrimarySelection; } }
		public int SelectionCount { get { return service.SelectionCount; } }
		public event EventHandler SelectionChanged { add { selectionChanged += value; } remove { selectionChanged -= value; } }
		public event EventHandler SelectionChanging { add { service.SelectionChanging += value; } remove { service.SelectionChanging -= value; } }
		public bool GetComponentSelected(object component) {
			return service.GetComponentSelected(component);
		}
		public ICollection GetSelectedComponents() {
			return service.GetSelectedComponents();
		}
		public void SetSelectedComponents(ICollection components) {
			service.SetSelectedComponents(components);
		}
		public void SetSelectedComponents(ICollection components, SelectionTypes selectionType) {
			service.SetSelectedComponents(components, selectionType);
		}
	}
}
