/*
 * Stand-in for the reporting engine's check box control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRCheckBox : XRControl {
	}
}
