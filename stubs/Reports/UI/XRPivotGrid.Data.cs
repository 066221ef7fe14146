/*
 * Stand-in for the reporting engine's pivot grid control: its fields, which know the grid, its
 * data source and member (the report's data source when it has none), an OLAP connection, and
 * the pivot data built on them, and the fields its view shows from that data source.
 */
using DevExpress.XtraPivotGrid;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.UI {
	public partial class XRPivotGrid : IPivotGridDataContainer, IPivotGridViewInfoDataOwner {
		XRPivotGridData data;
		public XRPivotGrid() {
			fields = new XRPivotGridFieldCollection(this);
		}
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string OLAPConnectionString { get; set; }
		public XRPivotGridData Data { get { return data ?? (data = new XRPivotGridData(this)); } }
		PivotGridData IPivotGridDataContainer.Data { get { return Data; } }
		PivotGridViewInfoData IPivotGridViewInfoDataOwner.DataViewInfo { get { return new PivotGridViewInfoData(new PivotGridDataSourceSchema(GetEffectiveDataSource(), DataMember)); } }
		public object GetEffectiveDataSource() {
			return DataSource ?? (Report != null ? ReportHelper.GetEffectiveDataSource(Report) : null);
		}
	}
}
