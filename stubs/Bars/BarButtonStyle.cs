/*
 * Stand-in for the bars library's style of a button item.
 */
namespace DevExpress.XtraBars {
	public enum BarButtonStyle {
		Default,
		Check,
		DropDown,
		CheckDropDown
	}
}
