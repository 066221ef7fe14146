/*
 * Stand-in for the data layer's column sort order.
 */
namespace DevExpress.Data {
	public enum ColumnSortOrder {
		None,
		Ascending,
		Descending
	}
}
