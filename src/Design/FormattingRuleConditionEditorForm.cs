/*
 * Condition editor form of a formatting rule: its logic starts from the rule's condition and accepts
 * only a Boolean one; the report's parameters are listed beside the condition.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class FormattingRuleConditionEditorForm : ExpressionEditorForm, IExpressionEditorWithParameters {
		readonly ListBox parameterList = new ListBox { Dock = DockStyle.Right, Visible = false };
		public FormattingRuleConditionEditorForm(FormattingRule formattingRule, IDesignerHost designerHost)
			: base(formattingRule) {
			Parameters = (designerHost?.RootComponent as XtraReport)?.Parameters;
			Text = "Condition Editor";
			Controls.Add(parameterList);
		}
		public ParameterCollection Parameters { get; private set; }
		protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
			return new FormattingRuleConditionEditorLogic(this, (FormattingRule)ContextInstance);
		}
		public void ShowParametersEditor() {
			parameterList.DataSource = Parameters;
			parameterList.DisplayMember = "Name";
			parameterList.Visible = true;
		}
		public void HideParametersEditor() {
			parameterList.Visible = false;
		}
	}
}
