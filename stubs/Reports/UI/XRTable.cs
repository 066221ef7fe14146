/*
 * Stand-in for the reporting engine's table control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTable : XRControl {
	}
}
