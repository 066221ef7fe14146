/*
 * Stand-in for the data layer's wizard page that picks the kind of data source.
 */
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.Wizard.Presenters {
	public partial class ChooseDataSourceTypePage<TModel> where TModel : IDataSourceModel {
	}
}
