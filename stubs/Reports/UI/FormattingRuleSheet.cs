/*
 * Stand-in for the reporting engine's formatting rule sheet: the report's rules, each knowing the
 * sheet.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class FormattingRuleSheet : Collection<FormattingRule> {
		protected override void InsertItem(int index, FormattingRule item) {
			base.InsertItem(index, item);
			item.Owner = this;
		}
		protected override void RemoveItem(int index) {
			this[index].Owner = null;
			base.RemoveItem(index);
		}
	}
}
