/*
 * Stand-in for the bars library's button item.
 */
namespace DevExpress.XtraBars {
	public partial class BarButtonItem : BarItem {
		public BarButtonItem() { }
		public BarButtonItem(string caption) {
			Caption = caption;
		}
	}
}
