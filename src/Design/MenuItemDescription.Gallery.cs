/*
 * Describes one context menu item: its text, icon, the command it invokes and an optional
 * argument, all fixed at construction. An item without a command is a separator, as the
 * parameterless constructor makes.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public partial class MenuItemDescription {
		public MenuItemDescription() {
		}
		public MenuItemDescription(string text, IconImage image, CommandID commandID) : this(null, text, image, commandID) {
		}
		public MenuItemDescription(object argument, string text, IconImage image, CommandID commandID) {
			Argument = argument;
			Text = text;
			Image = image;
			CommandID = commandID;
		}
		public object Argument { get; }
		public string Text { get; }
		public IconImage Image { get; }
		public CommandID CommandID { get; }
		public bool IsSeparator { get { return CommandID == null; } }
	}
}
