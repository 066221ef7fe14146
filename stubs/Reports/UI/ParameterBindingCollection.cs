/*
 * Stand-in for the reporting engine's collection of a subreport's parameter bindings.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class ParameterBindingCollection : Collection<ParameterBinding> {
	}
}
