/*
 * Stand-in for the reporting engine's expression bindings of an object, found by property name.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Expressions {
	public partial class BasicExpressionBindingCollection : Collection<BasicExpressionBinding> {
		public BasicExpressionBinding this[string propertyName] {
			get {
				foreach(BasicExpressionBinding binding in this)
					if(binding.PropertyName == propertyName)
						return binding;
				return null;
			}
		}
	}
}
