/*
 * Stand-in for the data layer's data source that joins other data sources.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.DataFederation {
	public partial class FederationDataSource : Component, IDataComponent {
		public string Name { get { return Site != null ? Site.Name : null; } }
	}
}
