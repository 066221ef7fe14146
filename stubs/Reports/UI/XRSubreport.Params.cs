/*
 * Stand-in for the reporting engine's subreport control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRSubreport {
	}
}
