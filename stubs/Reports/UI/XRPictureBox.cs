/*
 * Stand-in for the reporting engine's picture control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPictureBox : XRControl {
	}
}
