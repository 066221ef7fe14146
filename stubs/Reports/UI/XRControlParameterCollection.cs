/*
 * Stand-in for the reporting engine's collection of a control's parameters.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlParameterCollection : Collection<XRControlParameter> {
	}
}
