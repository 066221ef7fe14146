/*
 * Stand-in for the reporting engine's box drawn across bands.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandBox : XRControl {
	}
}
