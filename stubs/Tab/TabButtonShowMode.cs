/*
 * Stand-in for the UI suite's modes of showing a tab control's header buttons.
 */
namespace DevExpress.XtraTab {
	public enum TabButtonShowMode {
		Default,
		Always,
		WhenNeeded,
		Never
	}
}
