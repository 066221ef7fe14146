/*
 * Stand-in for the data layer's model that a data source wizard fills in.
 */
using System;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.Wizard.Model {
	public partial interface IDataSourceModel {
		string DataSourceName { get; set; }
		DataSourceType DataSourceType { get; set; }
		SqlDataConnection DataConnection { get; set; }
		string Json { get; set; }
		Type ObjectType { get; set; }
	}
}
