/*
 * Stand-in for the reporting engine's PDF content control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPdfContent : XRControl {
	}
}
