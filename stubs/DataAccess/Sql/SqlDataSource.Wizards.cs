/*
 * Stand-in part of the data layer's database data source: the connection it uses and the schema
 * of its query results.
 */
namespace DevExpress.DataAccess.Sql {
	public partial class SqlDataSource {
		public SqlDataSource() {
		}
		public SqlDataSource(SqlDataConnection connection) {
			Connection = connection;
		}
		public SqlDataConnection Connection { get; set; }
		public object ResultSet { get; set; }
	}
}
