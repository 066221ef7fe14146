/*
 * Stand-in for the reporting engine's parameter name helper: the full name under which a report
 * parameter is referred to as a field.
 */
namespace DevExpress.XtraReports.Native.Parameters {
	public static partial class ParametersReplacer {
		public static string GetParameterFullName(string parameterName) {
			return "Parameters." + parameterName;
		}
	}
}
