/*
 * Stand-in for the data layer's factory that turns a finished data source wizard model into the
 * data source and the data member it describes.
 */
namespace DevExpress.DataAccess.Wizard.Model {
	public partial interface IDataSourceFactory {
		void CreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);
	}
}
