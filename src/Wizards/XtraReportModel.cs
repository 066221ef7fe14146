/*
 * The designer's report wizard model: the report's layout choices together with the data source
 * the wizard builds for it.
 */
using System;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards {
	public class XtraReportModel : ReportModel, IDataSourceModel {
		public string DataSourceName { get; set; }
		public DataSourceType DataSourceType { get; set; }
		public SqlDataConnection DataConnection { get; set; }
		public string Json { get; set; }
		public Type ObjectType { get; set; }
	}
}
