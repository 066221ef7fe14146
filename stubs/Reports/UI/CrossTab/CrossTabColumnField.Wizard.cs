/*
 * Stand-in for the reporting engine's cross-tab column field: the order its values are sorted in.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabColumnField {
		public ColumnSortOrder SortOrder { get; set; } = ColumnSortOrder.Ascending;
	}
}
