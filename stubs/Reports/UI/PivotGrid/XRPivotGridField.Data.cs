/*
 * Stand-in for the reporting engine's pivot grid field: the grid it belongs to, whose pivot data it
 * shares, and its sort by a summary.
 */
using System.ComponentModel;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridField : IPivotGridDataContainer {
		PivotGridFieldSortBySummaryInfo sortBySummaryInfo;
		[Browsable(false)]
		public XRPivotGrid PivotGrid { get; internal set; }
		PivotGridData IPivotGridDataContainer.Data { get { return PivotGrid != null ? PivotGrid.Data : null; } }
		public PivotGridFieldSortBySummaryInfo SortBySummaryInfo { get { return sortBySummaryInfo ?? (sortBySummaryInfo = new PivotGridFieldSortBySummaryInfo(this)); } }
	}
}
