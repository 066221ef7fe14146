/*
 * Stand-in for the vertical grid library's visibility of the find panel.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum FindPanelVisibility {
		Default,
		Always,
		Never
	}
}
