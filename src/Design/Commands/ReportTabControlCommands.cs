/*
 * Identifies the designer, preview, HTML view and scripts tabs as commands numbered 0 to 3, and
 * groups them for code that handles all tab switches together.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands
{
	public static class ReportTabControlCommands
	{
		// Set up the DWORD value for the tab control commands.
		const uint cmdidShowDesignerTab = 0x0000;
		const uint cmdidShowPreviewTab = 0x0001;
		const uint cmdidShowHTMLViewTab = 0x0002;
		const uint cmdidShowScriptsTab = 0x0003;

		/// <summary>
		/// Because this is a property, it reads the fields only after the type is initialized, so
		/// it has no nulls even though it sits above them. Each call returns a new array.
		/// </summary>
		public static CommandID[] AllCommands {
			get { return new CommandID[] { ShowDesignerTab, ShowPreviewTab, ShowHTMLViewTab, ShowScriptsTab }; }
		}

		// Set up the GUID for this command set.
		readonly static Guid reportTabControlCommandSet = new Guid("{42734816-DC27-4730-AA64-33FDAF306CF2}");

		// Now map the commands.
		public readonly static CommandID ShowDesignerTab = new CommandID(reportTabControlCommandSet, (int)cmdidShowDesignerTab);
		public readonly static CommandID ShowPreviewTab = new CommandID(reportTabControlCommandSet, (int)cmdidShowPreviewTab);
		public readonly static CommandID ShowHTMLViewTab = new CommandID(reportTabControlCommandSet, (int)cmdidShowHTMLViewTab);
		public readonly static CommandID ShowScriptsTab = new CommandID(reportTabControlCommandSet, (int)cmdidShowScriptsTab);
	}
}
