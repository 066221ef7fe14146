/*
 * Stand-in for the expression editor form's contract: its resource strings.
 */
namespace DevExpress.Data.ExpressionEditor {
	public interface IExpressionEditor {
		string GetResourceString(string stringId);
	}
}
