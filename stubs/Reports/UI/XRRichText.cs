/*
 * Stand-in for the reporting engine's rich text control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRRichText : XRControl {
	}
}
