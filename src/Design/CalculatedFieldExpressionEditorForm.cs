/*
 * Expression editor form of a calculated field: its logic starts from the field's expression, and
 * the report's parameters are listed beside the expression.
 */
using System.ComponentModel.Design;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class CalculatedFieldExpressionEditorForm : ExpressionEditorWithParametersForm {
		public CalculatedFieldExpressionEditorForm(CalculatedField calculatedField, IDesignerHost designerHost)
			: base(calculatedField, designerHost, "Expression Editor") {
		}
		protected override ExpressionEditorLogic CreateExpressionEditorLogic() {
			return new CalculatedFieldExpressionEditorLogic(this, (CalculatedField)ContextInstance);
		}
	}
}
