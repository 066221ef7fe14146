/*
 * Turns a control's data binding into the design-time binding a field picker starts from.
 */
using DevExpress.Data.Browsing.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class DesignBindingHelper {
		public static DesignBinding CreateDesignBinding(XRBinding binding) {
			return binding != null ? new DesignBinding(binding.DataSource, binding.DataMember) : new DesignBinding();
		}
	}
}
