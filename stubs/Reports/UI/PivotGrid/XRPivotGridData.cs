/*
 * Stand-in for the reporting engine's pivot data of a pivot grid: the grid, its OLAP connection,
 * and the OLAP source a design-time field list reads, which in this stand-in is the connection
 * string itself.
 */
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridData : PivotGridData {
		public XRPivotGridData(XRPivotGrid pivotGrid) {
			XRPivotGrid = pivotGrid;
		}
		public XRPivotGrid XRPivotGrid { get; }
		public string OLAPConnectionString { get { return XRPivotGrid.OLAPConnectionString; } }
		public object GetDesignOLAPDataSourceObject() {
			return OLAPConnectionString;
		}
	}
}
