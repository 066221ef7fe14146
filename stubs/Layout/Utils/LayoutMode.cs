/*
 * Stand-in for the layout library's ways a group arranges its items.
 */
namespace DevExpress.XtraLayout.Utils {
	public enum LayoutMode {
		Regular,
		Flow,
		Table
	}
}
