/*
 * Stand-in for the reporting engine's registry of expression-bindable properties: a parameter's
 * Value, set in its own event.
 */
namespace DevExpress.XtraReports.Expressions {
	public static partial class ExpressionBindingDescriptor {
		public static bool TryGetParameterDescription(string propertyName, out ExpressionBindingDescription description) {
			description = propertyName == "Value" ? new ExpressionBindingDescription(new[] { "BeforePrint" }) : null;
			return description != null;
		}
	}
}
