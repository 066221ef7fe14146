/*
 * Stand-in for the data layer's helper that picks the wizard page following the choice of a data source kind.
 */
using System;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Presenters;

namespace DevExpress.DataAccess.Wizard.Native {
	public static partial class DataSourceTypeHelper {
		public static Type GetNextPageType<TModel>(DataSourceType dataSourceType, bool hasConnections, bool skipTypePage) where TModel : IDataSourceModel {
			return typeof(ConfigureDataSourcePage<TModel>);
		}
	}
}
