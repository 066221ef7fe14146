/*
 * Stand-in for the expression editor's contract of what fills the documentation pane.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface IExpressionDocumentationControlController {
		void Initialize();
	}
}
