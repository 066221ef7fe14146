/*
 * Stand-in for the reporting engine's sort orders.
 */
namespace DevExpress.XtraReports.UI {
	public enum XRColumnSortOrder {
		None,
		Ascending,
		Descending
	}
}
