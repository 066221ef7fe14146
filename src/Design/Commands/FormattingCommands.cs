/*
 * Identifiers of the text formatting commands that the designer's toolbars and ribbon send for the
 * selected controls: font style, font name and size, text justification, colours and style name.
 */
using System;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public static class FormattingCommands {
		static int i = 0;
		static readonly Guid commandSet = new Guid("{3C1B0D5E-6B8A-4F27-9A51-2E4D7C9F0B13}");
		public static readonly CommandID FontBold = new CommandID(commandSet, ++i);
		public static readonly CommandID FontItalic = new CommandID(commandSet, ++i);
		public static readonly CommandID FontUnderline = new CommandID(commandSet, ++i);
		public static readonly CommandID FontName = new CommandID(commandSet, ++i);
		public static readonly CommandID FontSize = new CommandID(commandSet, ++i);
		public static readonly CommandID JustifyLeft = new CommandID(commandSet, ++i);
		public static readonly CommandID JustifyCenter = new CommandID(commandSet, ++i);
		public static readonly CommandID JustifyRight = new CommandID(commandSet, ++i);
		public static readonly CommandID JustifyJustify = new CommandID(commandSet, ++i);
		public static readonly CommandID BackColor = new CommandID(commandSet, ++i);
		public static readonly CommandID ForeColor = new CommandID(commandSet, ++i);
		public static readonly CommandID StyleName = new CommandID(commandSet, ++i);
	}
}
