/*
 * Stand-in for the reporting engine's report parameter, a component of the report.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter : Component {
	}
}
