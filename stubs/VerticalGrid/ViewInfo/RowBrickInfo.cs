/*
 * Stand-in for the vertical grid library's layout of a row brick: the skin element drawing it,
 * none when no skin paints it.
 */
using DevExpress.Skins;

namespace DevExpress.XtraVerticalGrid.ViewInfo {
	public partial class RowBrickInfo {
		public SkinElementInfo ElementInfo { get; set; }
	}
}
