/*
 * Command IDs of the gauge commands: light or dark theme, and view type with style.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class GaugeCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{F191756F-C528-4147-926E-CA5D288988CA}");
		public static readonly CommandID ViewThemeLight = new CommandID(commandSet, ++i);
		public static readonly CommandID ViewThemeDark = new CommandID(commandSet, ++i);
		public static readonly CommandID ViewTypeStyle = new CommandID(commandSet, ++i);
	}
}
