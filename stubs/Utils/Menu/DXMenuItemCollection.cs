/*
 * Stand-in for the UI utilities' menu items of a menu, found by caption.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace DevExpress.Utils.Menu {
	public partial class DXMenuItemCollection : Collection<DXMenuItem> {
		public DXMenuItem this[string caption] { get { return this.FirstOrDefault(item => item.Caption == caption); } }
	}
}
