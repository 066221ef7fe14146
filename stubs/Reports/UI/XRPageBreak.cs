/*
 * Stand-in for the reporting engine's page break control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPageBreak : XRControl {
	}
}
