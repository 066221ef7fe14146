/*
 * Stand-in for the reporting engine's dynamic look-up values as a data container: the data source
 * and member its values, and their filter, are read from.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class DynamicListLookUpSettings : IDataContainer {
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
