/*
 * Runs an action that the designer's undo engine must not record: the engine is switched off for
 * the action and restored afterwards, even when the action throws.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public static class UndoEngineExtention {
		public static void ExecuteWithoutUndo(this IServiceProvider serviceProvider, Action action) {
			UndoEngine undoEngine = serviceProvider?.GetService(typeof(UndoEngine)) as UndoEngine;
			bool enabled = undoEngine != null && undoEngine.Enabled;
			if(enabled)
				undoEngine.Enabled = false;
			try {
				action();
			} finally {
				if(enabled)
					undoEngine.Enabled = true;
			}
		}
	}
}
