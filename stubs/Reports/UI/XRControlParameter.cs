/*
 * Stand-in for the reporting engine's control parameter: a named value a control's filter refers to.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlParameter : Parameter {
		public string Name { get; set; }
	}
}
