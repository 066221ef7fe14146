/*
 * Identifier of the pivot grid command that the ribbon's pivot fields gallery sends: add a field in
 * the area picked to the selected pivot grids.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class PivotGridCommands {
		static readonly Guid commandSet = new Guid("{8E2F4A61-0C7B-4D93-B5E8-71A3C6D2F904}");
		public static readonly CommandID AddField = new CommandID(commandSet, 1);
	}
}
