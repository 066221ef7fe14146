/*
 * Stand-in for the reporting engine's control parameter: a named value a control's filter refers to.
 */
using System.ComponentModel;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlParameter : Parameter {
	}
}
