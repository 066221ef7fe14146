/*
 * Stand-in for the reporting engine's table cell.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableCell {
	}
}
