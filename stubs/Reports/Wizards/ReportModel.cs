/*
 * Stand-in for the reporting engine's report wizard model.
 */
namespace DevExpress.XtraReports.Wizards {
	public partial class ReportModel {
	}
}
