/*
 * Stand-in for the data layer's helper that keeps the connection a data source wizard built.
 */
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DataAccess.Native {
	public static partial class DataComponentCreator {
		public static void SaveConnectionIfShould(IDataSourceModel model, IConnectionStorageService storage) {
			SqlDataConnection connection = model != null ? model.DataConnection : null;
			if(connection != null && storage != null && !storage.Contains(connection.Name))
				storage.SaveConnection(connection);
		}
	}
}
