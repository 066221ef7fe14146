/*
 * Stand-in for the data layer's data source component over the objects of a type.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding {
	public partial class ObjectDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
