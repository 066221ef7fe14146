/*
 * Stand-in for the reporting engine's control: the scripts that handle its events.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		XRControlScripts scripts;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRControlScripts Scripts { get { return scripts ?? (scripts = new XRControlScripts(this)); } }
	}
}
