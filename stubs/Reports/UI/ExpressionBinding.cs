/*
 * Stand-in for the reporting engine's expression binding: an expression that sets a control
 * property when an event runs.
 */
namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBinding : DevExpress.XtraReports.Expressions.BasicExpressionBinding {
		public ExpressionBinding(string eventName, string propertyName, string expression) : base(propertyName, expression) {
			EventName = eventName;
		}
		public string EventName { get; private set; }
	}
}
