/*
 * A row of a binding map. Each row hears when another row of the same map takes a new binding.
 */
namespace DevExpress.XtraReports.Design.BindingMapper {
	class BindingMapInfo {
		public virtual void OnBindingInfoChanged(BindingMapInfo bindingInfo) {
		}
	}
}
