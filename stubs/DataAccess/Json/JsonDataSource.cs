/*
 * Stand-in for the data layer's data source component over a JSON document.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.Json {
	public partial class JsonDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
