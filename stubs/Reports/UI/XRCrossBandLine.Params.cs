/*
 * Stand-in for the reporting engine's cross-band line control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandLine {
	}
}
