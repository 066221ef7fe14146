/*
 * Stand-in for the reporting engine's shape control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRShape : XRControl {
	}
}
