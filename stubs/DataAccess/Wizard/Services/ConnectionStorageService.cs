/*
 * Stand-in for the data layer's default connection store: the connections saved while the program runs.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DataAccess.Wizard.Services {
	public partial class ConnectionStorageService : IConnectionStorageService {
		readonly List<SqlDataConnection> connections = new List<SqlDataConnection>();
		public IEnumerable<SqlDataConnection> GetConnections() {
			return connections.ToArray();
		}
		public bool Contains(string connectionName) {
			return connections.Any(c => c.Name == connectionName);
		}
		public void SaveConnection(SqlDataConnection connection) {
			connections.Add(connection);
		}
	}
}
