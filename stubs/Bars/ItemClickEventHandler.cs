/*
 * Stand-in for the bars library's handler of a command item's click.
 */
namespace DevExpress.XtraBars {
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
}
