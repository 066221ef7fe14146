/*
 * Stand-in for the UI utilities' menu item holding other items.
 */
namespace DevExpress.Utils.Menu {
	public partial class DXSubMenuItem : DXMenuItem {
		readonly DXMenuItemCollection items = new DXMenuItemCollection();
		public DXMenuItemCollection Items { get { return items; } }
	}
}
