/*
 * Stand-in for the reporting engine's parameter binding: passes a value to a subreport's parameter.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class ParameterBinding {
		public string ParameterName { get; set; }
	}
}
