/*
 * The report designer's menu command service: it finds a command by its ID and invokes it with the
 * arguments given, as one array the command's executor reads by position or by type.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class ReportMenuCommandService : MenuCommandService, IMenuCommandServiceEx {
		public ReportMenuCommandService(IServiceProvider serviceProvider) : base(serviceProvider) {
		}
		public bool GlobalInvoke(CommandID commandID, params object[] args) {
			MenuCommand command = FindCommand(commandID);
			if(command == null)
				return false;
			command.Invoke(args ?? new object[0]);
			return true;
		}
	}
}
