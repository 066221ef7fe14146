/*
 * The design panel is the service provider of the tools attached to it: they read the designer's
 * services through it. A report command sent to the panel goes to its command handlers, the last
 * added first, until one handles it and asks for no further handler, and
 * then to the designer's menu command of that report command.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignPanel : IServiceProvider {
		readonly List<ICommandHandler> commandHandlers = new List<ICommandHandler>();
		public void AddCommandHandler(ICommandHandler handler) {
			commandHandlers.Add(handler);
		}
		public void RemoveCommandHandler(ICommandHandler handler) {
			commandHandlers.Remove(handler);
		}
		public void ExecCommand(ReportCommand command) {
			ExecCommand(command, new object[0]);
		}
		public void ExecCommand(ReportCommand command, object[] args) {
			for(int i = commandHandlers.Count - 1; i >= 0; i--) {
				bool useNextHandler = false;
				if(commandHandlers[i].CanHandleCommand(command, ref useNextHandler)) {
					commandHandlers[i].HandleCommand(command, args);
					if(!useNextHandler)
						return;
				}
			}
			InvokeMenuCommand(command, args);
		}
	}
}
