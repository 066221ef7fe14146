/*
 * Stand-in for the reporting engine's ways controls take data: bindings or expressions.
 */
namespace DevExpress.XtraReports.UI {
	public enum DataBindingMode {
		Bindings,
		Expressions,
		ExpressionsAdvanced
	}
}
