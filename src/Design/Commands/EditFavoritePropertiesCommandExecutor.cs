/*
 * Opens the favorite properties dialog, owned by the designer's window, when the property grid
 * asks to edit the favorite properties.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.FavoriteProperties;

namespace DevExpress.XtraReports.Design.Commands {
	public class EditFavoritePropertiesCommandExecutor : CommandExecutorBase {
		public EditFavoritePropertiesCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			if(cmdID == UICommands.EditFavoriteProperties)
				new FavoritePropertyEditor(designerHost).EditProperties(designerHost.GetOwnerWindow());
		}
	}
}
