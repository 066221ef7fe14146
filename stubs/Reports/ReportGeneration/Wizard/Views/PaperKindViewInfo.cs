/*
 * Stand-in for the report generation wizard's entry of the paper size list.
 */
namespace DevExpress.XtraReports.ReportGeneration.Wizard.Views {
	public partial class PaperKindViewInfo {
	}
}
