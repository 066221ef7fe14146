/*
 * Stand-in for the reporting engine's pivot grid control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPivotGrid : XRControl {
	}
}
