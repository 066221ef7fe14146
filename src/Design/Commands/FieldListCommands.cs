/*
 * The commands of the field list's own menu: the parameter commands its Parameters node offers.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class FieldListCommands {
		public static CommandID[] AllCommands { get { return new CommandID[] { ReportCommands.AddParameter, ReportCommands.EditParameters, ReportCommands.RemoveAllParameters }; } }
	}
}
