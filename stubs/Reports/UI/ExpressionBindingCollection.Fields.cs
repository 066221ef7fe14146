/*
 * Stand-in for the reporting engine's collection of expression bindings: the binding of an
 * event and a property.
 */
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBindingCollection {
		public ExpressionBinding this[string eventName, string propertyName] { get { return this.FirstOrDefault(binding => binding.EventName == eventName && binding.PropertyName == propertyName); } }
	}
}
