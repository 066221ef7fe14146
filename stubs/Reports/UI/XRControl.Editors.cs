/*
 * Stand-in for the reporting engine's control: the format of its text, its font (its own, else the
 * one it prints with) and the formatting rules it uses, edited in the designer by the project's
 * format string, font and formatting rules editors.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		Font font;
		[Editor("DevExpress.XtraReports.Design.FormatStringEditor, Designer", typeof(UITypeEditor))]
		public string TextFormatString { get; set; } = string.Empty;
		[Editor("DevExpress.XtraReports.Design.XRFontEditor, Designer", typeof(UITypeEditor))]
		public Font Font { get { return font ?? GetEffectiveFont(); } set { font = value; } }
		readonly FormattingRuleCollection formattingRules = new FormattingRuleCollection();
		[Editor("DevExpress.XtraReports.Design.FormattingRulesEditor, Designer", typeof(UITypeEditor))]
		public FormattingRuleCollection FormattingRules { get { return formattingRules; } }
	}
}
