/*
 * Stand-in for the UI-control suite's text line of a tooltip.
 */
namespace DevExpress.Utils {
	public partial class ToolTipItem {
		public string Text { get; set; } = string.Empty;
	}
}
