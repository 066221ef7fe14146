/*
 * Stand-in for the bars library's visibility of an item.
 */
namespace DevExpress.XtraBars {
	public enum BarItemVisibility {
		Always,
		Never,
		OnlyInCustomizing,
		OnlyInRuntime
	}
}
