/*
 * Texts of the report designer's own pages: the pivot grid designer's fields and print
 * appearances pages, and the cross tab's verb that reverts it to a pivot grid.
 */
namespace DevExpress.XtraReports.Design {
	public static class DesignSR {
		public static string DataGridNewString { get { return "(New)"; } }
		public static string PivotGridFrame_Fields_ColumnsText { get { return "Data source fields"; } }
		public static string PivotGridFrame_Fields_DescriptionText1 { get { return "Choose the data source fields the pivot grid shows."; } }
		public static string PivotGridFrame_Fields_DescriptionText2 { get { return "Select a field in the list to add it to the pivot grid."; } }
		public static string PivotGridFrame_Appearances_DescriptionText { get { return "Choose the appearances the pivot grid is printed with."; } }
		public static string Verb_RevertCrossTabToPivotGrid { get { return "Revert to the original pivot grid"; } }
	}
}
