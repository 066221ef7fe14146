/*
 * Stand-in for the data layer's kinds of function in a criteria expression.
 */
namespace DevExpress.Data.Filtering {
	public enum FunctionOperatorType {
		None,
		Custom
	}
}
