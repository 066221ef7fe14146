/*
 * Command IDs of the localization commands: pick the report's language and show only localizable
 * properties, in their own command set.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class LocalizationCommands {
		readonly static Guid localizationCommandSet = new Guid("{6F1B7A52-3C0D-4E8B-9A41-2D5C7E19B3F4}");
		public readonly static CommandID Language = new CommandID(localizationCommandSet, 1);
		public readonly static CommandID ShowLocalizableProperties = new CommandID(localizationCommandSet, 2);
	}
}
