/*
 * Designer of a pivot grid: its verb runs the pivot grid designer command on the selection.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public class XRPivotGridDesigner : XRControlDesigner {
		public override DesignerVerbCollection Verbs {
			get { return new DesignerVerbCollection(new[] { new DesignerVerb("Run Designer...", (sender, e) => ((IMenuCommandService)GetService(typeof(IMenuCommandService))).GlobalInvoke(VerbCommands.PivotGridDesigner)) }); }
		}
	}
}
