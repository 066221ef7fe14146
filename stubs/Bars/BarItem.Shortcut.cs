/*
 * Stand-in for the bars library's keyboard shortcut setting of an item.
 */
namespace DevExpress.XtraBars {
	public partial class BarItem {
		public BarShortcut ItemShortcut { get; set; }
	}
}
