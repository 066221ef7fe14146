/*
 * Joins command executors to the designer's menu command service: each command ID an executor
 * handles becomes a menu command whose status comes from the executor's status handler and whose
 * invocation hands the arguments to the executor and runs it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public partial class MenuCommandHandler : IDisposable {
		readonly IMenuCommandService menuCommandService;
		readonly List<CommandExecutorBase> executors = new List<CommandExecutorBase>();

		public MenuCommandHandler(IMenuCommandService menuCommandService) {
			this.menuCommandService = menuCommandService;
		}
		public void AddCommandExecutor(CommandExecutorBase executor, EventHandler statusHandler, bool replaceExisting, params CommandID[] commandIDs) {
			executors.Add(executor);
			foreach(CommandID commandID in commandIDs) {
				MenuCommand existing = menuCommandService.FindCommand(commandID);
				if(existing != null) {
					if(!replaceExisting)
						continue;
					menuCommandService.RemoveCommand(existing);
				}
				MenuCommand command = new ExecutorMenuCommand(executor, statusHandler, commandID);
				menuCommandService.AddCommand(command);
				statusHandler?.Invoke(command, EventArgs.Empty);
			}
		}
		public void Dispose() {
			foreach(CommandExecutorBase executor in executors)
				executor.Dispose();
			executors.Clear();
		}

		class ExecutorMenuCommand : MenuCommand {
			readonly CommandExecutorBase executor;
			readonly EventHandler statusHandler;
			public ExecutorMenuCommand(CommandExecutorBase executor, EventHandler statusHandler, CommandID commandID)
				: base(null, commandID) {
				this.executor = executor;
				this.statusHandler = statusHandler;
			}
			public override void Invoke(object arg) {
				executor.Parameters = arg as object[] ?? (arg != null ? new object[] { arg } : null);
				executor.ExecCommand(CommandID);
				statusHandler?.Invoke(this, EventArgs.Empty);
			}
			public override void Invoke() {
				Invoke(null);
			}
		}
	}
}
