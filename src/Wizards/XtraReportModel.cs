/*
 * The model the report wizard and the report's data source wizard fill in: the kind of data
 * source chosen and the connection it reads, as the data source wizard's model holds them.
 */
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards {
	public class XtraReportModel : DataSourceModel {
	}
}
