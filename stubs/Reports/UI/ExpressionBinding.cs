/*
 * Stand-in for the reporting engine's expression binding: an expression that sets a control
 * property when an event runs.
 */
namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBinding {
		public ExpressionBinding(string eventName, string propertyName, string expression) {
			EventName = eventName;
			PropertyName = propertyName;
			Expression = expression;
		}
		public string EventName { get; private set; }
		public string PropertyName { get; private set; }
		public string Expression { get; set; }
	}
}
