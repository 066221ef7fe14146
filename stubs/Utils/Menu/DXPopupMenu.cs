/*
 * Stand-in for the UI utilities' popup menu: it raises BeforePopup, then shows its visible items
 * (sub-menus as drop-downs) as a context menu at a point of a control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu {
	public partial class DXPopupMenu : DXSubMenuItem {
		public event EventHandler BeforePopup;
		internal ContextMenuStrip Strip { get; private set; }
		public void ShowPopup(Control control, Point location) {
			BeforePopup?.Invoke(this, EventArgs.Empty);
			ContextMenuStrip strip = new ContextMenuStrip();
			AddItems(strip.Items, this);
			strip.Closed += (s, e) => control.BeginInvoke(new MethodInvoker(strip.Dispose));
			Strip = strip;
			strip.Show(control, location);
		}
		static void AddItems(ToolStripItemCollection target, DXSubMenuItem source) {
			foreach(DXMenuItem item in source.Items) {
				if(!item.Visible)
					continue;
				ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, Font = item.Appearance.Font };
				DXSubMenuItem subMenu = item as DXSubMenuItem;
				if(subMenu != null)
					AddItems(menuItem.DropDownItems, subMenu);
				else {
					DXMenuItem clicked = item;
					menuItem.Click += (s, e) => clicked.GenerateClickEvent();
				}
				target.Add(menuItem);
			}
		}
	}
}
