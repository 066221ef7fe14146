/*
 * Stand-in for the reporting engine's report: its style sheet and its controls of a kind.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public IEnumerable<T> AllControls<T>() where T : XRControl {
			return AllControls().OfType<T>();
		}
	}
}
