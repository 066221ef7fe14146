/*
 * Stand-in for the bars library's list of the items a bar manager holds: an item is held once.
 */
namespace DevExpress.XtraBars {
	public partial class BarItems {
		protected override void InsertItem(int index, BarItem item) {
			if(Contains(item))
				return;
			base.InsertItem(index, item);
		}
	}
}
