/*
 * Stand-in for the reporting engine's chart control as the owner of its series, and its own
 * parameters that series filters may refer to.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRChart {
		readonly XRControlParameterCollection parameters = new XRControlParameterCollection();
		public XRChart() {
			series.Owner = this;
		}
		public XRControlParameterCollection Parameters { get { return parameters; } }
	}
}
