/*
 * Joins command executors to the designer's menu command service: each command ID an executor
 * handles becomes a menu command whose status comes from the executor's status handler and whose
 * invocation hands the arguments to the executor and runs it. Commands can be disabled all at
 * once and locked by a predicate: a locked command stays disabled and does not run until a later
 * lock leaves it out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public partial class MenuCommandHandler : IDisposable {
		readonly IMenuCommandService menuCommandService;
		readonly List<CommandExecutorBase> executors = new List<CommandExecutorBase>();
		readonly List<ExecutorMenuCommand> commands = new List<ExecutorMenuCommand>();
		Predicate<CommandID> lockPredicate;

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
					if(existing is ExecutorMenuCommand)
						commands.Remove((ExecutorMenuCommand)existing);
				}
				ExecutorMenuCommand command = new ExecutorMenuCommand(this, executor, statusHandler, commandID);
				menuCommandService.AddCommand(command);
				commands.Add(command);
				command.UpdateStatus();
			}
		}
		public void DisableCommands() {
			lockPredicate = null;
			foreach(ExecutorMenuCommand command in commands)
				command.Enabled = false;
		}
		public void LockCommands(Predicate<CommandID> predicate) {
			lockPredicate = predicate;
		}
		public void UpdateCommandStatus() {
			foreach(ExecutorMenuCommand command in commands)
				command.UpdateStatus();
		}
		bool IsLocked(CommandID commandID) {
			return lockPredicate != null && lockPredicate(commandID);
		}
		public void Dispose() {
			foreach(CommandExecutorBase executor in executors)
				executor.Dispose();
			executors.Clear();
			commands.Clear();
		}

		class ExecutorMenuCommand : MenuCommand {
			readonly MenuCommandHandler handler;
			readonly CommandExecutorBase executor;
			readonly EventHandler statusHandler;
			public ExecutorMenuCommand(MenuCommandHandler handler, CommandExecutorBase executor, EventHandler statusHandler, CommandID commandID)
				: base(null, commandID) {
				this.handler = handler;
				this.executor = executor;
				this.statusHandler = statusHandler;
			}
			public void UpdateStatus() {
				if(handler.IsLocked(CommandID)) {
					Enabled = false;
					return;
				}
				Enabled = true;
				statusHandler?.Invoke(this, EventArgs.Empty);
			}
			public override void Invoke(object arg) {
				if(handler.IsLocked(CommandID))
					return;
				executor.Parameters = arg as object[] ?? (arg != null ? new object[] { arg } : null);
				if(executor.Parameters == null || executor.Parameters.Length == 0) {
					UpdateStatus();
					if(!Enabled)
						return;
				}
				executor.ExecCommand(CommandID);
				UpdateStatus();
			}
			public override void Invoke() {
				Invoke(null);
			}
		}
	}
}
