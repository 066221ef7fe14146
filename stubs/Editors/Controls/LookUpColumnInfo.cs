/*
 * Stand-in for the editors library's column of a lookup editor: its field and sort order.
 */
using DevExpress.Data;

namespace DevExpress.XtraEditors.Controls {
	public partial class LookUpColumnInfo {
		public string FieldName { get; set; } = string.Empty;
		public ColumnSortOrder SortOrder { get; set; }
	}
}
