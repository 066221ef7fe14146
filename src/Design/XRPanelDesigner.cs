/*
 * Designer of a panel: the panel takes controls dropped into it, and its behaviour shows a hint
 * while it holds none.
 */
using DevExpress.XtraReports.Design.Behaviours;

namespace DevExpress.XtraReports.Design {
	[DesignerBehaviour(typeof(PanelDesignerBehaviour))]
	public class XRPanelDesigner : XRControlDesigner {
		public override bool CanHaveChildren { get { return true; } }
	}
}
