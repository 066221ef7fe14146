/*
 * Stand-in for the bars library's keyboard shortcut of an item: the keys that run it.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars {
	public partial class BarShortcut {
		public BarShortcut(Keys key) {
			Key = key;
		}
		public Keys Key { get; private set; }
	}
}
