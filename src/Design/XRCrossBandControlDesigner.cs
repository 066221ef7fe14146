/*
 * Designer of the cross-band line and box: a new one is placed from the rectangle dragged in the
 * design view by its behaviour.
 */
using DevExpress.XtraReports.Design.Behaviours;

namespace DevExpress.XtraReports.Design {
	[DesignerBehaviour(typeof(CrossBandDesignerBehaviour))]
	public partial class XRCrossBandControlDesigner : XRControlDesigner {
	}
}
