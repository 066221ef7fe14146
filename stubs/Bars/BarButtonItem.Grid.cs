/*
 * Stand-in for the bars library's button item: a check button whose Down state raises DownChanged,
 * releasing the other down buttons of its group, and a drop-down control.
 */
using System.Linq;

namespace DevExpress.XtraBars {
	public partial class BarButtonItem {
		bool down;
		public BarButtonItem(BarManager manager, string caption) : this(caption) {
			Manager = manager;
		}
		public BarButtonStyle ButtonStyle { get; set; }
		public int GroupIndex { get; set; }
		public PopupMenu DropDownControl { get; set; }
		public event ItemClickEventHandler DownChanged;
		public bool Down {
			get { return down; }
			set {
				if(down == value)
					return;
				down = value;
				if(down && GroupIndex != 0 && Manager != null)
					foreach(BarButtonItem item in Manager.Items.OfType<BarButtonItem>().Where(item => item != this && item.GroupIndex == GroupIndex && item.Down).ToArray())
						item.Down = false;
				DownChanged?.Invoke(this, new ItemClickEventArgs(this));
			}
		}
	}
}
