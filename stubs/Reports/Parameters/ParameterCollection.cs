/*
 * Stand-in for the reporting engine's collection of a report's parameters.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class ParameterCollection : Collection<Parameter> {
	}
}
