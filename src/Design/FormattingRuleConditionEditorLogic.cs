/*
 * Edits a formatting rule's condition, starting from its current text and reaching the report
 * through the rule's owner.
 */
namespace DevExpress.XtraReports.Design {
	using DevExpress.XtraReports.UI;
	public class FormattingRuleConditionEditorLogic : ConditionEditorLogic {
		public FormattingRuleConditionEditorLogic(IExpressionEditorWithParameters editor, FormattingRule formattingRule)
			: base(editor, formattingRule) {
		}
		FormattingRule FormattingRule { get { return (FormattingRule)contextInstance; } }
		protected override string GetExpressionMemoEditText() {
			return  FormattingRule.Condition;
		}
		protected override XtraReport Report {
			get {
				// Yields null when the rule or its owner is missing. Validation then runs without
				// calculated fields or parameters.
				var owner = FormattingRule != null ? FormattingRule.Owner : null;
				if(owner == null)
					return null;
				return owner.Report;
			}
		}
	}
}
