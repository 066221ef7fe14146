/*
 * Stand-in for the reporting engine's ways a control's size follows its content.
 */
namespace DevExpress.XtraReports.UI {
	public enum AutoSizeMode {
		None,
		GrowOnly,
		ShrinkOnly,
		ShrinkAndGrow
	}
}
