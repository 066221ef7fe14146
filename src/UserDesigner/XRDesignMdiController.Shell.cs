/*
 * The page settings that the controller's default-report service gives new reports.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignMdiController {
		readonly ReportSettings reportSettings = new ReportSettings();
		public ReportSettings ReportSettings { get { return reportSettings; } }
	}
}
