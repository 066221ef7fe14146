/*
 * Opens the pivot grid designer for the primary selected pivot grid.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Frames;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	public class PivotGridDesignerCommandExecutor : CommandExecutorBase {
		public PivotGridDesignerCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		/// <summary>
		/// The command ID is ignored, so every command bound to this executor opens the same
		/// designer.
		/// </summary>
		public override void ExecCommand(CommandID cmdID) {
			// The cast requires the primary selection to be a pivot grid. The using block disposes
			// the form once the dialog closes.
			using(PivotGridDesignerForm form = new PivotGridDesignerForm((XRPivotGrid)selectionServ.PrimarySelection, designerHost))
				DialogRunner.ShowDialog(form, designerHost);
		}
	}
}
