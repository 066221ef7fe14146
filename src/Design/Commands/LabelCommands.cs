/*
 * Command IDs of the label commands: the auto width, word wrap, can shrink and can grow toggles,
 * and converting labels to a table.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class LabelCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{4123C57B-A6FD-41F0-B299-2BA67E01453A}");
		public static readonly CommandID AutoWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID WordWrap = new CommandID(commandSet, ++i);
		public static readonly CommandID CanShrink = new CommandID(commandSet, ++i);
		public static readonly CommandID CanGrow = new CommandID(commandSet, ++i);
		public static readonly CommandID ConvertToTable = new CommandID(commandSet, ++i);
	}
}
