/*
 * Opens the binding map of the report; OK applies the bindings changed in it.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.BindingMapper;

namespace DevExpress.XtraReports.Design.Commands {
	public class EditBindingsCommandExecutor : CommandExecutorBase {
		public EditBindingsCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			using(BindingMapForm form = new BindingMapForm(designerHost))
				if(DialogRunner.ShowDialog(form, designerHost) == DialogResult.OK)
					form.Apply();
		}
	}
}
