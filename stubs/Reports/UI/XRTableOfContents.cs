/*
 * Stand-in for the reporting engine's table of contents control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableOfContents : XRControl {
	}
}
