/*
 * Stand-in for the vertical grid library's kinds of grid parts under a point.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum HitInfoTypeEnum {
		None,
		Row,
		Value,
		TabCaption
	}
}
