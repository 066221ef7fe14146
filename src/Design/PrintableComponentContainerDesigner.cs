/*
 * Designer of the control that prints an outside printable component: its behaviour shows a hint
 * while no component is printed in it.
 */
using DevExpress.XtraReports.Design.Behaviours;

namespace DevExpress.XtraReports.Design {
	[DesignerBehaviour(typeof(PrintableComponentContainerBehaviour))]
	public class PrintableComponentContainerDesigner : XRControlDesigner {
	}
}
