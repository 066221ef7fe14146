/*
 * Dialog that edits a report's formatting rule sheet: the rules listed by name, the grid of the
 * selected one, and buttons that add a new rule to the designer and the sheet or remove the
 * selected one from both. Each change is made at once as one undoable change of the sheet.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class FormattingRuleSheetEditorForm : SheetEditorForm<FormattingRule> {
		public FormattingRuleSheetEditorForm(XtraReport report, IServiceProvider provider)
			: base(report, provider, report.FormattingRuleSheet, "FormattingRuleSheet", "Formatting Rule Sheet Editor", "ruleList", "Formatting rule sheet changed") {
		}
	}
}
