/*
 * Stand-in for the reporting engine's data bindings of a control: removing the binding of a
 * property.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRBindingCollection {
		public void Remove(string propertyName) {
			XRBinding binding = this[propertyName];
			if(binding != null)
				Remove(binding);
		}
	}
}
