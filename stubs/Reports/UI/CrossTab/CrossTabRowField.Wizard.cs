/*
 * Stand-in for the reporting engine's cross-tab row field: the order its values are sorted in.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabRowField {
		public ColumnSortOrder SortOrder { get; set; } = ColumnSortOrder.Ascending;
	}
}
