/*
 * Stand-in for the UI suite's ways a column sorts its values: by value, by display text, or by
 * the control's compare event.
 */
namespace DevExpress.XtraGrid {
	public enum ColumnSortMode {
		Default,
		Value,
		DisplayText,
		Custom
	}
}
