/*
 * Stand-in for the data layer's design-time list of the data sources a federation can join.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.DataAccess.DataFederation;

namespace DevExpress.DataAccess.UI.Native.DataFederation {
	public partial class DesignFederatedDataSourceProvider {
		readonly IDesignerHost host;
		public DesignFederatedDataSourceProvider(IDesignerHost host, object federationDataSource) {
			this.host = host;
		}
		public IEnumerable<FederationDataSource> GetDataSources() {
			return host.Container.Components.OfType<FederationDataSource>().ToArray();
		}
	}
}
