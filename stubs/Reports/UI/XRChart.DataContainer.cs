/*
 * Stand-in for the reporting engine's chart control as a data container: the data source and
 * data member its series draw from.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRChart : IDataContainer {
		public object DataSource { get; set; }
		public string DataMember { get; set; }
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
