/*
 * Command IDs of the table commands: delete or select a table, select its rows or columns, convert
 * it to labels and distribute its rows or columns evenly.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class TableCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{993ECE3C-4B64-4FAD-B27E-6DC0A1065A3A}");
		public static readonly CommandID DeleteTable = new CommandID(commandSet, ++i);
		public static readonly CommandID SelectTable = new CommandID(commandSet, ++i);
		public static readonly CommandID SelectRow = new CommandID(commandSet, ++i);
		public static readonly CommandID SelectColumn = new CommandID(commandSet, ++i);
		public static readonly CommandID ConvertToLabels = new CommandID(commandSet, ++i);
		public static readonly CommandID DistributeRowsEvenly = new CommandID(commandSet, ++i);
		public static readonly CommandID DistributeColumnsEvenly = new CommandID(commandSet, ++i);
	}
}
