/*
 * Stand-in for the reporting engine's gauge control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRGauge : XRControl {
	}
}
