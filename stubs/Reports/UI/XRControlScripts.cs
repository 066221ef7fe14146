/*
 * Stand-in for the reporting engine's scripts of a control: the names of the script methods that
 * handle its events, picked in the designer by the project's script editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class XRControlScripts : XRScriptsBase {
		public XRControlScripts(XRControl control) {
			Control = control;
		}
		[Browsable(false)]
		public XRControl Control { get; }
		[DefaultValue("")]
		[Editor("DevExpress.XtraReports.Design.ScriptEditor, Designer", typeof(UITypeEditor))]
		public string OnBeforePrint { get; set; } = string.Empty;
		public override string ToString() {
			return string.Empty;
		}
	}
}
