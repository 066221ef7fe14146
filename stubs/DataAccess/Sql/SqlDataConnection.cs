/*
 * Stand-in for the data layer's named database connection.
 */
namespace DevExpress.DataAccess.Sql {
	public partial class SqlDataConnection {
		public string Name { get; set; }
	}
}
