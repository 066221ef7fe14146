/*
 * Stand-in for the reporting engine's base of reports as a data container: a report with no data
 * source of its own uses the one of the report that holds it.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase : IDataContainer {
		[System.ComponentModel.Editor("DevExpress.XtraReports.Design.DataAdapterEditor, Designer", typeof(System.Drawing.Design.UITypeEditor))]
		public object DataAdapter { get; set; }
		public object GetSerializableDataSource() {
			return DataSource;
		}
		public object GetEffectiveDataSource() {
			return DataSource ?? Report?.GetEffectiveDataSource();
		}
		public string GetEffectiveDataMember() {
			return DataSource == null && Report != null ? Report.GetEffectiveDataMember() : DataMember;
		}
	}
}
