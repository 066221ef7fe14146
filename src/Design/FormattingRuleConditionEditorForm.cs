/*
 * Condition editor form of a formatting rule: its logic starts from the rule's condition and accepts
 * only a Boolean one; the report's parameters are listed beside the condition.
 */
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class FormattingRuleConditionEditorForm : ExpressionEditorWithParametersForm {
		public FormattingRuleConditionEditorForm(FormattingRule formattingRule, IDesignerHost designerHost)
			: base(formattingRule, designerHost, "Condition Editor") {
		}
		protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
			return new FormattingRuleConditionEditorLogic(this, (FormattingRule)ContextInstance);
		}
	}
}
