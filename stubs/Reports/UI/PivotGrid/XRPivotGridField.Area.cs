/*
 * Stand-in for the reporting engine's pivot grid field: the area of the grid it shows in.
 */
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridField {
		public PivotArea Area { get; set; }
	}
}
