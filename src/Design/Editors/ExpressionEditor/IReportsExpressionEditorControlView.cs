/*
 * View for an expression editor that returns its editor info and opens auto-completion.
 */
namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
	public interface IReportsExpressionEditorControlView {
		ExpressionEditorInfo GetExpressionEditorInfo();
		void ShowAutoCompletePopup();
	}
}
