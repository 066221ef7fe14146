/*
 * Registers the designer's command executors with the command handler, each with its status
 * handler, and refreshes the commands' status when the selection changes. Executors of commands
 * that act on the selected controls get a status that enables them while any control is
 * selected and checks them by the primary selection's state.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public virtual bool IsEUD { get { return false; } }
		protected virtual void ActivateMenuCommands() {
			if(commandHandler == null)
				return;
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			if(selectionService != null)
				selectionService.SelectionChanged += (sender, e) => commandHandler.UpdateCommandStatus();
			ExpandCollapseBandsCommandExecutor expandCollapseExecutor = new ExpandCollapseBandsCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(expandCollapseExecutor, expandCollapseExecutor.OnStatus, true, BandCommands.ExpandAll, BandCommands.CollapseAll, BandCommands.CollapseAllButSelected);
			AddControlCommandExecutor(new BarCodeCommandExecutor(fDesignerHost), BarCodeCommands.Symbology, BarCodeCommands.AutoModule, BarCodeCommands.ShowText);
		}
		void AddControlCommandExecutor(CommandExecutorBase executor, params CommandID[] commandIDs) {
			commandHandler.AddCommandExecutor(executor, (sender, e) => UpdateControlCommandStatus(executor, (MenuCommand)sender), true, commandIDs);
		}
		void UpdateControlCommandStatus(CommandExecutorBase executor, MenuCommand command) {
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			XRControl control = selectionService != null ? selectionService.PrimarySelection as XRControl : null;
			command.Supported = true;
			command.Enabled = control != null;
			command.Checked = control != null && executor.OnUpdateCommandCheck(control, command.CommandID);
		}
	}
}
