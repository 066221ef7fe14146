/*
 * Stand-in for the reporting engine's collection of expression bindings: add and remove the
 * expression of an event and a property.
 */
namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBindingCollection {
		public void AddExpression(string eventName, string propertyName, string expression) {
			Add(new ExpressionBinding(eventName, propertyName, expression));
		}
		public void RemoveExpression(string eventName, string propertyName) {
			for(int i = Count - 1; i >= 0; i--)
				if(this[i].EventName == eventName && this[i].PropertyName == propertyName)
					RemoveAt(i);
		}
	}
}
