/*
 * Command IDs of the shape commands: stretch and shape type.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class ShapeCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{F8A6D90F-197D-4F01-97A1-879EBD884FB9}");
		public static readonly CommandID Stretch = new CommandID(commandSet, ++i);
		public static readonly CommandID Type = new CommandID(commandSet, ++i);
	}
}
