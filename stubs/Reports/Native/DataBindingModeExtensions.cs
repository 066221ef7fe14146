/*
 * Stand-in for the reporting engine's helpers of the data binding mode.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class DataBindingModeExtensions {
		public static bool HasBindings(this DataBindingMode mode) {
			return mode == DataBindingMode.Bindings;
		}
	}
}
