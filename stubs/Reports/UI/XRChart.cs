/*
 * Stand-in for the reporting engine's chart control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRChart : XRControl {
	}
}
