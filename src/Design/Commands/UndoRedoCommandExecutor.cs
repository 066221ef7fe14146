/*
 * Runs the standard Undo and Redo commands through the designer's undo engine and enables each
 * while the engine has a unit to undo or redo. While a control's text is edited in place, Undo
 * first undoes the typing in its in-place editor.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public class UndoRedoCommandExecutor : CommandExecutorBase {
		public UndoRedoCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		ReportUndoEngine UndoEngine { get { return designerHost.GetService(typeof(UndoEngine)) as ReportUndoEngine; } }
		InplaceTextEditorBase InplaceEditor {
			get {
				IComponent component = selectionServ.PrimarySelection as IComponent;
				XRTextControlBaseDesigner designer = component != null ? designerHost.GetDesigner(component) as XRTextControlBaseDesigner : null;
				return designer != null ? designer.ActiveInplaceEditor : null;
			}
		}
		public override void ExecCommand(CommandID cmdID) {
			InplaceTextEditorBase inplaceEditor = InplaceEditor;
			if(cmdID == StandardCommands.Undo && inplaceEditor != null && inplaceEditor.CanUndo) {
				inplaceEditor.Undo();
				return;
			}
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
			InplaceTextEditorBase inplaceEditor = InplaceEditor;
			command.Enabled = command.CommandID == StandardCommands.Undo && inplaceEditor != null && inplaceEditor.CanUndo ||
				undoEngine != null && (command.CommandID == StandardCommands.Undo ? undoEngine.CanUndo : undoEngine.CanRedo);
		}
	}
}
