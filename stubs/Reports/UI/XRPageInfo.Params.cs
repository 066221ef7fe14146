/*
 * Stand-in for the reporting engine's page information control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPageInfo {
	}
}
