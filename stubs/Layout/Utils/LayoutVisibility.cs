/*
 * Stand-in for the layout control's item visibility.
 */
namespace DevExpress.XtraLayout.Utils {
	public enum LayoutVisibility {
		Always,
		Never,
		OnlyInCustomization,
		OnlyInRuntime
	}
}
