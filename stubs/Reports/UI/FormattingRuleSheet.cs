/*
 * Stand-in for the reporting engine's formatting rule sheet: the report's rules, each knowing the
 * sheet. A rule that leaves the sheet leaves the report's controls too.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleSheet : Collection<FormattingRule> {
		readonly XtraReport report;
		public FormattingRuleSheet(XtraReport report) {
			this.report = report;
		}
		protected override void InsertItem(int index, FormattingRule item) {
			base.InsertItem(index, item);
			item.Owner = this;
		}
		protected override void RemoveItem(int index) {
			FormattingRule rule = this[index];
			rule.Owner = null;
			base.RemoveItem(index);
			foreach(XRControl control in report.AllControls<XRControl>())
				control.FormattingRules.Remove(rule);
		}
	}
}
