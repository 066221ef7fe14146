/*
 * Stand-in for the reporting engine's cross-tab cell: a control held by a cross tab.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class XRCrossTabCell : XRControl {
		[Browsable(false)]
		public XRCrossTab CrossTab { get { return Parent as XRCrossTab; } }
	}
}
