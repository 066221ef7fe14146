/*
 * Stand-in for the bars library's popup menu: the items it lists, in a bar manager.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraBars {
	public partial class PopupMenu : Component {
		readonly List<BarItem> items = new List<BarItem>();
		public PopupMenu(BarManager manager) {
			Manager = manager;
		}
		public BarManager Manager { get; private set; }
		public List<BarItem> Items { get { return items; } }
		public void AddItem(BarItem item) {
			items.Add(item);
		}
		public void AddItems(params BarItem[] items) {
			this.items.AddRange(items);
		}
	}
}
