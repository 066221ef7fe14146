/*
 * Stand-in for the expression editor's view contract: the expression, showing the view and
 * whether the user accepted it.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface IExpressionEditorView {
		string Expression { get; set; }
		bool Accepted { get; }
		void Start();
	}
}
