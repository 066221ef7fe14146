/*
 * Stand-in for the UI suite's event data of a list item's display text: the value the item shows.
 */
namespace DevExpress.XtraEditors.Drawing {
	public partial class CustomItemDisplayTextEventArgs {
		public object Value { get { return Item; } }
	}
}
