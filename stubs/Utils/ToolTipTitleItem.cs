/*
 * Stand-in for the UI-control suite's title line of a tooltip.
 */
namespace DevExpress.Utils {
	public partial class ToolTipTitleItem : ToolTipItem {
	}
}
