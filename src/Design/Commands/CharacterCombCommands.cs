/*
 * Command IDs of the character comb commands: cell size, automatic cell width and height, and cell
 * spacing.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class CharacterCombCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{0AC66C0D-D1DB-4724-B921-DEECB77A844D}");
		public static readonly CommandID CellWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID CellHeight = new CommandID(commandSet, ++i);
		public static readonly CommandID CellAutoWidth = new CommandID(commandSet, ++i);
		public static readonly CommandID CellAutoHeight = new CommandID(commandSet, ++i);
		public static readonly CommandID CellHorizontalSpacing = new CommandID(commandSet, ++i);
		public static readonly CommandID CellVerticalSpacing = new CommandID(commandSet, ++i);
	}
}
