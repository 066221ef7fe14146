/*
 * The commands of the field list's own menu. The field list of this designer adds none of its
 * own, so the list is empty.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class FieldListCommands {
		public static CommandID[] AllCommands { get { return new CommandID[0]; } }
	}
}
