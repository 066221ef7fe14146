/*
 * Stand-in for the data layer's data source component over a database query.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.Sql {
	public partial class SqlDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
