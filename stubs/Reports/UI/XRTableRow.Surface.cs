/*
 * Stand-in for the reporting engine's table row: the designer the host gives it.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRTableRowDesigner, Designer")]
	public partial class XRTableRow {
	}
}
