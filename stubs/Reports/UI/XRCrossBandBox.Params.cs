/*
 * Stand-in for the reporting engine's cross-band box control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandBox {
	}
}
