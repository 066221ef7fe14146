/*
 * Stand-in for the data layer's data source component over an Entity Framework context.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.EntityFramework {
	public partial class EFDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
