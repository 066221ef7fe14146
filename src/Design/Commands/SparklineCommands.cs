/*
 * Command IDs of the sparkline commands: view type and a new data source.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class SparklineCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{E4D4EEFF-3F8A-40F6-BB4C-102B5EA452EB}");
		public static readonly CommandID View = new CommandID(commandSet, ++i);
		public static readonly CommandID AddDataSource = new CommandID(commandSet, ++i);
	}
}
