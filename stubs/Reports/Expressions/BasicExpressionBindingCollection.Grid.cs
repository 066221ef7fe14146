/*
 * Stand-in for the reporting engine's expression bindings of an object: read, add and remove the
 * expression of a property.
 */
namespace DevExpress.XtraReports.Expressions {
	public partial class BasicExpressionBindingCollection {
		public string GetExpression(string propertyName) {
			return this[propertyName]?.Expression ?? string.Empty;
		}
		public void AddExpression(string propertyName, string expression) {
			Add(new BasicExpressionBinding(propertyName, expression));
		}
		public void RemoveExpression(string propertyName) {
			for(int i = Count - 1; i >= 0; i--)
				if(this[i].PropertyName == propertyName)
					RemoveAt(i);
		}
	}
}
