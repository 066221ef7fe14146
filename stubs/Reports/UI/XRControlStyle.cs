/*
 * Stand-in for the reporting engine's style of report controls.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyle : Component {
	}
}
