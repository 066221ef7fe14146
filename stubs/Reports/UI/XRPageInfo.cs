/*
 * Stand-in for the reporting engine's page information control, a label showing page numbers or dates.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPageInfo : XRLabel {
	}
}
