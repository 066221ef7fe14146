/*
 * Stand-in for the reporting engine's control: the format of its text and the formatting rules it
 * uses, edited in the designer by the project's format string and formatting rules editors.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		[Editor("DevExpress.XtraReports.Design.FormatStringEditor, Designer", typeof(UITypeEditor))]
		public string TextFormatString { get; set; } = string.Empty;
		readonly FormattingRuleCollection formattingRules = new FormattingRuleCollection();
		[Editor("DevExpress.XtraReports.Design.FormattingRulesEditor, Designer", typeof(UITypeEditor))]
		public FormattingRuleCollection FormattingRules { get { return formattingRules; } }
	}
}
