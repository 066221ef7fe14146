/*
 * Applies the toolbar and ribbon formatting commands to the selected controls in one transaction:
 * bold, italic and underline follow the primary control (set on all when it lacks the style,
 * cleared otherwise), the font name and size, text justification, colours, border width and dash
 * style and the style name take the value sent with the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Globalization;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Initialize decides once, from a single control, whether a font style is added or removed.
	/// ModifyControl then applies that same choice to every selected control, so a mixed selection
	/// comes out uniform.
	/// </summary>
	public class FormattingCommandExecutor : ControlCommandExecutor {
		/// <summary>
		/// This maps the three toggle commands to their FontStyle flags. ModifiedPropertyName,
		/// Initialize, ModifyControl and OnUpdateCommandCheck all key on it.
		/// </summary>
		static readonly Dictionary<CommandID, FontStyle> fontStyles = new Dictionary<CommandID, FontStyle>() {
			{ FormattingCommands.FontBold, FontStyle.Bold },
			{ FormattingCommands.FontItalic, FontStyle.Italic },
			{ FormattingCommands.FontUnderline, FontStyle.Underline },
		};
		/// <summary>
		/// Each value indexes the horizontal name array in Justify: 0 is Left, 1 Center, 2 Right
		/// and 3 Justify.
		/// </summary>
		static readonly Dictionary<CommandID, int> justifications = new Dictionary<CommandID, int>() {
			{ FormattingCommands.JustifyLeft, 0 },
			{ FormattingCommands.JustifyCenter, 1 },
			{ FormattingCommands.JustifyRight, 2 },
			{ FormattingCommands.JustifyJustify, 3 },
		};
		/// <summary>
		/// These are the fourteen command IDs this executor handles, including the two border
		/// commands.
		/// </summary>
		public static readonly CommandID[] Commands = new[] {
			FormattingCommands.FontBold, FormattingCommands.FontItalic, FormattingCommands.FontUnderline, FormattingCommands.FontName,
			FormattingCommands.FontSize, FormattingCommands.JustifyLeft, FormattingCommands.JustifyCenter, FormattingCommands.JustifyRight,
			FormattingCommands.JustifyJustify, FormattingCommands.BackColor, FormattingCommands.ForeColor, FormattingCommands.StyleName,
			BorderCommands.BorderWidth, BorderCommands.BorderDashStyle
		};
		/// <summary>
		/// When true, the toggled style is added to every control; when false, it is removed from
		/// every control.
		/// </summary>
		bool setFontStyle;
		public FormattingCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override string ModifiedPropertyName {
			get {
				// The style toggles, the font name and the font size all replace the whole Font,
				// so they all report "Font".
				if(fontStyles.ContainsKey(cmdID) || cmdID == FormattingCommands.FontName || cmdID == FormattingCommands.FontSize)
					return "Font";
				if(justifications.ContainsKey(cmdID))
					return "TextAlignment";
				if(cmdID == FormattingCommands.BackColor)
					return "BackColor";
				if(cmdID == FormattingCommands.ForeColor)
					return "ForeColor";
				if(cmdID == BorderCommands.BorderWidth)
					return "BorderWidth";
				if(cmdID == BorderCommands.BorderDashStyle)
					return "BorderDashStyle";
				// Any command not matched above, including StyleName, reports "StyleName".
				return "StyleName";
			}
		}
		protected override void Initialize() {
			FontStyle style;
			// When there is no primary control, the first selected component is used, and it must
			// be an XRControl.
			XRControl control = PrimaryControl ?? (XRControl)selComponents[0];
			// For example, Bold on a regular primary font gives true, so all controls become bold.
			// Bold on an already bold primary gives false, so bold is cleared everywhere.
			setFontStyle = fontStyles.TryGetValue(cmdID, out style) && (control.Font.Style & style) == 0;
		}
		protected override void ModifyControl(XRControl control) {
			Font font = control.Font;
			FontStyle style;
			int justification;
			// FontName, FontSize and BorderWidth read parameters[0], so they need the value sent
			// as the first parameter. The colour, dash-style and style-name branches keep the
			// current value, or use an empty style name, when no parameter of that type was sent.
			if(fontStyles.TryGetValue(cmdID, out style))
				control.Font = new Font(font, setFontStyle ? font.Style | style : font.Style & ~style);
			else if(cmdID == FormattingCommands.FontName)
				control.Font = new Font(Convert.ToString(parameters[0], CultureInfo.InvariantCulture), font.Size, font.Style, font.Unit);
			else if(cmdID == FormattingCommands.FontSize)
				control.Font = new Font(font.FontFamily, Convert.ToSingle(parameters[0], CultureInfo.InvariantCulture), font.Style, font.Unit);
			else if(justifications.TryGetValue(cmdID, out justification))
				control.TextAlignment = Justify(control.TextAlignment, justification);
			else if(cmdID == FormattingCommands.BackColor)
				control.BackColor = GetParameter(control.BackColor);
			else if(cmdID == FormattingCommands.ForeColor)
				control.ForeColor = GetParameter(control.ForeColor);
			else if(cmdID == BorderCommands.BorderWidth)
				control.BorderWidth = Convert.ToSingle(parameters[0], CultureInfo.InvariantCulture);
			else if(cmdID == BorderCommands.BorderDashStyle)
				control.BorderDashStyle = GetParameter(control.BorderDashStyle);
			else if(cmdID == FormattingCommands.StyleName)
				control.StyleName = GetParameter(string.Empty);
		}
		static TextAlignment Justify(TextAlignment alignment, int justification) {
			// This keeps the vertical part of the alignment name and replaces the horizontal part.
			// For example, TopLeft with 2 gives TopRight. Any name not starting with Top or Bottom
			// counts as Middle, so MiddleCenter with 3 gives MiddleJustify.
			string row = alignment.ToString().StartsWith("Top") ? "Top" : alignment.ToString().StartsWith("Bottom") ? "Bottom" : "Middle";
			return (TextAlignment)Enum.Parse(typeof(TextAlignment), row + new[] { "Left", "Center", "Right", "Justify" }[justification]);
		}
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			XRControl control = (XRControl)component;
			FontStyle style;
			int justification;
			if(fontStyles.TryGetValue(cmdID, out style))
				return (control.Font.Style & style) != 0;
			if(justifications.TryGetValue(cmdID, out justification))
				return Justify(control.TextAlignment, justification) == control.TextAlignment;
			// The font name, size, colour, border and style commands never show a check mark.
			return false;
		}
	}
}
