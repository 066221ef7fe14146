/*
 * Stand-in for the data layer's factory that builds a data source from a wizard model.
 */
namespace DevExpress.DataAccess.Wizard.Model {
	public interface IDataSourceFactory {
		void CreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
	}
}
