/*
 * Stand-in for the UI suite's handler of a list item's display text.
 */
namespace DevExpress.XtraEditors.Drawing {
	public delegate void CustomItemDisplayTextEventHandler(object sender, CustomItemDisplayTextEventArgs e);
}
