/*
 * Stand-in for the reporting engine's helpers that tell which binding kinds a mode allows.
 */
namespace DevExpress.XtraReports.UI {
	public static partial class DataBindingModeExtensions {
		public static bool HasBindings(this DataBindingMode mode) {
			return mode == DataBindingMode.Bindings;
		}
		public static bool HasExpressions(this DataBindingMode mode) {
			return mode == DataBindingMode.Expressions || mode == DataBindingMode.ExpressionsAdvanced;
		}
	}
}
