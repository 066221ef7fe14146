/*
 * Stand-in for the data layer's data source wizard model: what the wizard collected, including the
 * name the built data source takes.
 */
namespace DevExpress.DataAccess.Wizard.Model {
	public partial interface IDataSourceModel {
		string DataSourceName { get; set; }
	}
}
