/*
 * Stand-in part of the reporting engine's parameter: the value a parameter of its type starts with.
 */
namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter {
		internal virtual object DefaultValue { get { return ParameterHelper.GetDefaultValue(Type); } }
	}
}
