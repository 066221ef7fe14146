/*
 * Exposes three wrapped designer commands, each a fixed number under one shared command set Guid.
 */
namespace DevExpress.XtraReports.Design.Commands {
	using System;
	using System.ComponentModel.Design;

	public static class WrappedCommands {
		const int cmdidPropertiesWindow = 1;
		const int cmdidViewCode = 2;
		const int cmdidToolbox = 3;

		/// <summary>
		/// Its own Guid keeps these distinct from BorderCommands' entries numbered 1 to 3, as
		/// CommandID equality compares Guid and number.
		/// </summary>
		static readonly Guid WrappedCommandSet = new Guid("{8D9B7533-BF18-40c4-8BAB-80B4A6D125FD}");
		public static readonly CommandID PropertiesWindow = new CommandID(WrappedCommandSet, cmdidPropertiesWindow);
		public static readonly CommandID ViewCode = new CommandID(WrappedCommandSet, cmdidViewCode);
		public static readonly CommandID Toolbox = new CommandID(WrappedCommandSet, cmdidToolbox);
	}
}
