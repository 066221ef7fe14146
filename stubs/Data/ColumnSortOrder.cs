/*
 * Stand-in for the data layer's sort orders of a column.
 */
namespace DevExpress.Data {
	public enum ColumnSortOrder {
		None,
		Ascending,
		Descending
	}
}
