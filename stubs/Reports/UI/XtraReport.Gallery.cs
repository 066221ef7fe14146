/*
 * Stand-in for the reporting engine's report: a plain report class is a designed root, not a class
 * inheriting a designed report.
 */
namespace DevExpress.XtraReports.UI {
	[RootClass]
	public partial class XtraReport {
	}
}
