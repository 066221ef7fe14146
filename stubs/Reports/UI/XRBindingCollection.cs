/*
 * Stand-in for the reporting engine's collection of a control's data bindings.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRBindingCollection : Collection<XRBinding> {
	}
}
