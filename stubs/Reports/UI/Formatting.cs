/*
 * Stand-in for the reporting engine's formatting of a formatting rule: a style that can also
 * show or hide the control.
 */
using DevExpress.Utils;

namespace DevExpress.XtraReports.UI {
	public partial class Formatting : XRControlStyle {
		public DefaultBoolean Visible { get; set; }
	}
}
