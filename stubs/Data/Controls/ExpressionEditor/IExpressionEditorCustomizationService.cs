/*
 * Stand-in for the expression editor's service that changes the functions and items it offers.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface IExpressionEditorCustomizationService {
		void CustomizeContext(ExpressionEditorContext context);
	}
}
