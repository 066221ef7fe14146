/*
 * Stand-in for the reporting engine's bar code control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRBarCode : XRControl {
	}
}
