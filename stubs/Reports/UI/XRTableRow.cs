/*
 * Stand-in for the reporting engine's table row.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableRow : XRControl {
	}
}
