/*
 * Stand-in for the pivot grid library's areas a field can be placed in.
 */
namespace DevExpress.XtraPivotGrid {
	public enum PivotArea {
		RowArea,
		ColumnArea,
		FilterArea,
		DataArea
	}
}
