/*
 * Stand-in for the reporting engine's styles and rules of a report: its style sheet (the styles
 * the report holds), its formatting rule sheet, which of them no control uses, and every control
 * of a kind in the report.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		XRControlStyleSheet styleSheet;
		FormattingRuleSheet formattingRuleSheet;
		public XRControlStyleSheet StyleSheet { get { return styleSheet ?? (styleSheet = new XRControlStyleSheet(this)); } }
		[Browsable(false)]
		public IEnumerable<XRControlStyle> StyleContainer { get { return StyleSheet; } }
		public FormattingRuleSheet FormattingRuleSheet { get { return formattingRuleSheet ?? (formattingRuleSheet = new FormattingRuleSheet(this)); } }
		public IEnumerable<T> AllControls<T>() where T : XRControl {
			return AllControls().OfType<T>();
		}
		public IEnumerable<XRControlStyle> GetUnusedStyles() {
			HashSet<string> used = new HashSet<string>(AllControls().SelectMany(control => control.AllStyleNames));
			return StyleSheet.Where(style => !used.Contains(style.Name)).ToList();
		}
		public IEnumerable<FormattingRule> GetUnusedRules() {
			HashSet<FormattingRule> used = new HashSet<FormattingRule>(AllControls().SelectMany(control => control.FormattingRules));
			return FormattingRuleSheet.Where(rule => !used.Contains(rule)).ToList();
		}
	}
}
