/*
 * Stand-in for the reporting engine's cross-tab group field (a column or row field): how its
 * values are sorted and grouped.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public abstract partial class CrossTabGroupFieldBase : CrossTabFieldBase {
		readonly CrossTabFieldSortBySummaryInfo sortBySummaryInfo = new CrossTabFieldSortBySummaryInfo();
		public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
		public GroupInterval GroupInterval { get; set; }
		public int GroupIntervalNumericRange { get; set; } = 10;
		public CrossTabFieldSortBySummaryInfo SortBySummaryInfo { get { return sortBySummaryInfo; } }
	}
}
