/*
 * Stand-in for the reporting engine's table cell, a label inside a table row.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRTableCell : XRLabel {
	}
}
