/*
 * Stand-in for the data layer's wizard page that sets up a data source of the chosen kind.
 */
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.Wizard.Presenters {
	public partial class ConfigureDataSourcePage<TModel> where TModel : IDataSourceModel {
	}
}
