/*
 * Stand-in for the data layer's store of the database connections a wizard offers and saves.
 */
using System.Collections.Generic;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DataAccess.Wizard.Services {
	public interface IConnectionStorageService {
		IEnumerable<SqlDataConnection> GetConnections();
		bool Contains(string connectionName);
		void SaveConnection(SqlDataConnection connection);
	}
}
