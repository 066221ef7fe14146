/*
 * Stand-in for the vertical grid library's look of a property grid: classic or Office-inspired.
 */
namespace DevExpress.XtraVerticalGrid {
	public enum PropertyGridView {
		Classic,
		Office
	}
}
