/*
 * Stand-in for the reporting engine's line control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRLine : XRControl {
	}
}
