/*
 * Stand-in for the reporting engine's panel control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPanel : XRControl {
	}
}
