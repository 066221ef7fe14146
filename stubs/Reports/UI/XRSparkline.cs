/*
 * Stand-in for the reporting engine's sparkline control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRSparkline : XRControl {
	}
}
