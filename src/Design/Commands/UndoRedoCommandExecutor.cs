/*
 * Runs the standard Undo and Redo commands through the designer's undo engine and enables each
 * while the engine has a unit to undo or redo.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public class UndoRedoCommandExecutor : CommandExecutorBase {
		public UndoRedoCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		ReportUndoEngine UndoEngine { get { return designerHost.GetService(typeof(UndoEngine)) as ReportUndoEngine; } }
		public override void ExecCommand(CommandID cmdID) {
			ReportUndoEngine undoEngine = UndoEngine;
			if(undoEngine == null || designerHost.InTransaction)
				return;
			if(cmdID == StandardCommands.Undo)
				undoEngine.Undo();
			else if(cmdID == StandardCommands.Redo)
				undoEngine.Redo();
		}
		public void OnStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			ReportUndoEngine undoEngine = UndoEngine;
			command.Supported = true;
			command.Enabled = undoEngine != null && (command.CommandID == StandardCommands.Undo ? undoEngine.CanUndo : undoEngine.CanRedo);
		}
	}
}
