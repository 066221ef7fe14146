/*
 * Stand-in for the reporting engine's sparkline control as a data container: the data source it
 * is given is the one it draws and saves.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRSparkline : IDataContainer {
		public object DataAdapter { get; set; }
		public object GetSerializableDataSource() {
			return DataSource;
		}
		public object GetEffectiveDataSource() {
			return DataSource;
		}
		public string GetEffectiveDataMember() {
			return DataMember;
		}
	}
}
