/*
 * Expression editor form of a calculated field: its logic starts from the field's expression, and
 * the report's parameters are listed beside the expression.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldExpressionEditorForm : ExpressionEditorForm, IExpressionEditorWithParameters {
		readonly ListBox parameterList = new ListBox { Dock = DockStyle.Right, Visible = false };
		public CalculatedFieldExpressionEditorForm(CalculatedField calculatedField, IDesignerHost designerHost)
			: base(calculatedField) {
			Parameters = (designerHost?.RootComponent as XtraReport)?.Parameters;
			Text = "Expression Editor";
			Controls.Add(parameterList);
		}
		public ParameterCollection Parameters { get; private set; }
		protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
			return new CalculatedFieldExpressionEditorLogic(this, (CalculatedField)ContextInstance);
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
