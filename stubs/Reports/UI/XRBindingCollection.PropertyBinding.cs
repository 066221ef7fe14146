/*
 * Stand-in for the reporting engine's collection of data bindings: the binding of a property.
 */
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRBindingCollection {
		public XRBinding this[string propertyName] { get { return this.FirstOrDefault(binding => binding.PropertyName == propertyName); } }
	}
}
