/*
 * Stand-in for the reporting engine's description of a cross-tab column field chosen in the wizard:
 * its field and sort order.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports.Wizards.CrossTab {
	public partial class CrossTabColumnFieldInfo : CrossTabFieldInfoBase {
		public ColumnSortOrder SortOrder { get; set; } = ColumnSortOrder.Ascending;
	}
}
