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
		[Browsable(false)]
		public IEnumerable<XRControlStyle> StyleContainer { get { return styleSheet; } }
		public IEnumerable<XRControlStyle> GetUnusedStyles() {
			HashSet<string> used = new HashSet<string>(AllControls().SelectMany(control => control.AllStyleNames));
			return styleSheet.Where(style => !used.Contains(style.Name)).ToList();
		}
		public IEnumerable<FormattingRule> GetUnusedRules() {
			HashSet<FormattingRule> used = new HashSet<FormattingRule>(AllControls().SelectMany(control => control.FormattingRules));
			return formattingRuleSheet.Where(rule => !used.Contains(rule)).ToList();
		}
	}
}
