/*
 * Stand-in part of the reporting engine's expression bindings: adding several at once.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.Expressions {
	public partial class BasicExpressionBindingCollection {
		public void AddRange(IEnumerable<BasicExpressionBinding> bindings) {
			foreach(BasicExpressionBinding binding in bindings.ToArray())
				Add(binding);
		}
	}
}
