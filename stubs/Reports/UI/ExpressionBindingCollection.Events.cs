/*
 * Stand-in for the reporting engine's collection of expression bindings: the bindings of one event.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class ExpressionBindingCollection {
		public IEnumerable<ExpressionBinding> GetExpressions(string eventName) {
			return this.Where(binding => binding.EventName == eventName).ToArray();
		}
	}
}
