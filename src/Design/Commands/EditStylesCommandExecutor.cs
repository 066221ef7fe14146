/*
 * Opens the style sheet editor for the root report as a modal dialog owned by the designer window
 * when the EditStyles command runs; the form is disposed when the dialog closes.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.ComponentModel.Design;
using DevExpress.Utils.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.View;
namespace DevExpress.XtraReports.Design.Commands
{
	public class EditStylesCommandExecutor : CommandExecutorBase
	{

		public EditStylesCommandExecutor(IDesignerHost designerHost)
			: base(designerHost)
		{
		}
		public override void ExecCommand(CommandID cmdID)
		{
			// Any other command ID passed here is ignored.
			if (cmdID == UICommands.EditStyles)
			{
				using (StyleSheetEditorForm editor = new StyleSheetEditorForm(RootReport, designerHost))
				{
					DialogRunner.ShowDialog(editor, designerHost.GetOwnerWindow());
				}
			}
		}
	}
}
