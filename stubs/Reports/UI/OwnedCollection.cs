/*
 * Stand-in for the reporting engine's collections whose items know the control that holds them.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class OwnedCollection<T> : Collection<T> where T : XRControl {
		readonly XRControl owner;
		public OwnedCollection(XRControl owner) {
			this.owner = owner;
		}
		public void AddRange(T[] items) {
			foreach(T item in items)
				Add(item);
		}
		protected override void InsertItem(int index, T item) {
			base.InsertItem(index, item);
			item.SetParent(owner);
		}
		protected override void RemoveItem(int index) {
			this[index].SetParent(null);
			base.RemoveItem(index);
		}
	}
}
