/*
 * Stand-in for the expression editor's dialog for parameter expressions: shown through the forms
 * editor service.
 */
using System.Windows.Forms.Design;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Native.ExpressionEditor {
	public partial class ParameterExpressionEditorView : ExpressionEditorView {
		readonly IWindowsFormsEditorService formsService;
		public ParameterExpressionEditorView(IWindowsFormsEditorService formsService, UserLookAndFeel lookAndFeel, ExpressionEditorControl expressionEditor)
			: base(lookAndFeel, expressionEditor) {
			this.formsService = formsService;
			Text = "Expression Editor";
		}
		public override void Start() {
			formsService.ShowDialog(this);
		}
	}
}
