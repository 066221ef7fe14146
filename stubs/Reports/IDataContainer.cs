/*
 * Stand-in for the reporting engine's contract of a data-bound object with an adapter and a
 * data source that can be serialized.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports {
	public interface IDataContainer : IDataContainerBase {
		object DataAdapter { get; set; }
		object GetSerializableDataSource();
	}
}
