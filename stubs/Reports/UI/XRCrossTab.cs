/*
 * Stand-in for the reporting engine's cross tab: a control with the parameters its filter uses.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[ToolboxItem(true)]
	public partial class XRCrossTab : XRControl {
		readonly XRControlParameterCollection parameters = new XRControlParameterCollection();
		[Editor("DevExpress.XtraReports.Design.XRControlParameterCollectionEditor, Designer", typeof(UITypeEditor))]
		public XRControlParameterCollection Parameters { get { return parameters; } }
	}
}
