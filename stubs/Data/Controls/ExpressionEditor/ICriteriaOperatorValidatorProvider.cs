/*
 * Stand-in for the expression editor's contract of what checks an expression and names its error.
 */
namespace DevExpress.Data.Controls.ExpressionEditor {
	public interface ICriteriaOperatorValidatorProvider {
		string Validate(string expression);
	}
}
