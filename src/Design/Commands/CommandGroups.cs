/*
 * The command IDs that one executor handles, grouped for registration with the command handler.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class CommandGroups {
		public static readonly CommandID[] LocalizationCommands = new CommandID[] {
			Commands.LocalizationCommands.Language,
			Commands.LocalizationCommands.ShowLocalizableProperties
		};
		public static readonly CommandID[] FieldDropCommands = new CommandID[] {
			BandCommands.BindFieldToXRLabel,
			BandCommands.BindFieldToXRPictureBox,
			BandCommands.BindFieldToXRRichText,
			BandCommands.BindFieldToXRCheckBox,
			BandCommands.BindFieldToXRBarCode,
			BandCommands.BindFieldToXRZipCode,
			BandCommands.BindFieldsToXRTable
		};
	}
}
