/*
 * Registers the standard layout commands (align, size, spacing, order, centre, grid) and undo and
 * redo. The commands relative to the primary selection are enabled for two or more selected
 * controls that share its parent, the others for any selected control; undo and redo while the
 * undo engine has a unit for them.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		void AddLayoutCommands() {
			LayoutCommandExecutor layoutExecutor = new LayoutCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(layoutExecutor, OnLayoutCommandStatus, true, LayoutCommandExecutor.RelativeCommands.Concat(LayoutCommandExecutor.SingleCommands).ToArray());
			UndoRedoCommandExecutor undoRedoExecutor = new UndoRedoCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(undoRedoExecutor, undoRedoExecutor.OnStatus, true, StandardCommands.Undo, StandardCommands.Redo);
		}
		void OnLayoutCommandStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			XRControl primary = selectionService != null ? selectionService.PrimarySelection as XRControl : null;
			object[] controls = selectionService != null ? selectionService.GetSelectedComponents().Cast<object>().Where(LayoutCommandExecutor.IsLayoutControl).ToArray() : new object[0];
			command.Supported = true;
			if(LayoutCommandExecutor.RelativeCommands.Contains(command.CommandID))
				command.Enabled = LayoutCommandExecutor.IsLayoutControl(primary) && controls.Count(item => ((XRControl)item).Parent == primary.Parent) >= 2;
			else
				command.Enabled = controls.Length > 0;
		}
	}
}
