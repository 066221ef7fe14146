/*
 * Registers the command that opens the favorite properties dialog. It stands apart from the other
 * commands because the dialog is built only where the favorite properties editor is.
 */
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		partial void AddFavoritePropertiesCommand() {
			commandHandler.AddCommandExecutor(new EditFavoritePropertiesCommandExecutor(fDesignerHost), null, true, UICommands.EditFavoriteProperties);
		}
	}
}
