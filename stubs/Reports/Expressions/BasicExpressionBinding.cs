/*
 * Stand-in for the reporting engine's expression binding: a property name bound to an expression.
 */
namespace DevExpress.XtraReports.Expressions {
	public partial class BasicExpressionBinding {
		public BasicExpressionBinding() {
		}
		public BasicExpressionBinding(string propertyName, string expression) {
			PropertyName = propertyName;
			Expression = expression;
		}
		public string PropertyName { get; set; }
		public string Expression { get; set; }
	}
}
