/*
 * Stand-in for the data layer's data source wizard model.
 */
using System;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.Wizard.Model {
	public partial class DataSourceModel : IDataSourceModel {
		public DataSourceType DataSourceType { get; set; }
		public SqlDataConnection DataConnection { get; set; }
		public string DataSourceName { get; set; }
		public string Json { get; set; }
		public Type ObjectType { get; set; }
	}
}
