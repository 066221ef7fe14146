/*
 * Stand-in for the expression editor's conversion between the field names a user sees and the
 * real ones.
 */
namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public interface IPropertyValueProvider {
		string GetRealPropertyValue(string displayValue);
		string GetDisplayPropertyValue(string realValue);
	}
}
