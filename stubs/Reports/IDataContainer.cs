/*
 * Stand-in for the reporting engine's data-bound object, with a data adapter and the data source
 * it saves.
 */
using DevExpress.Data;

namespace DevExpress.XtraReports {
	public interface IDataContainer : IDataContainerBase2 {
		object DataAdapter { get; set; }
		object GetSerializableDataSource();
	}
}
