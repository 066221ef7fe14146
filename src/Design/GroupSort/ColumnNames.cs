/*
 * Column names for a group and sort grid, each string constant equal to its own identifier.
 */
namespace DevExpress.XtraReports.Design.GroupSort {
	static class ColumnNames {
		public const string FieldName = "FieldName";
		public const string SortOrder = "SortOrder";
		public const string ShowHeader = "ShowHeader";
		public const string ShowFooter = "ShowFooter";
	}
}
