/*
 * Stand-in for the reporting engine's line drawn across bands.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandLine : XRControl {
	}
}
