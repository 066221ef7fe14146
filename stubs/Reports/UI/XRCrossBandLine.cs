/*
 * Stand-in for the reporting engine's cross-band line.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRCrossBandControlDesigner, Designer", typeof(IDesigner))]
	[ToolboxItem(true)]
	public partial class XRCrossBandLine : XRCrossBandControl {
	}
}
