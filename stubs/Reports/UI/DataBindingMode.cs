/*
 * Stand-in for the reporting engine's data-binding mode: how a report binds its controls to data.
 */
namespace DevExpress.XtraReports.UI {
	public enum DataBindingMode {
		Bindings,
		Expressions,
		ExpressionsAdvanced,
		DataBindings = Bindings
	}
}
