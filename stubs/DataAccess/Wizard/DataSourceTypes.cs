/*
 * Stand-in for the data layer's set of data source kinds a wizard offers.
 */
using System.Collections.Generic;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.DataAccess.Wizard {
	public partial class DataSourceTypes : List<DataSourceType> {
		public DataSourceTypes(IEnumerable<DataSourceType> types) : base(types) {
		}
	}
}
