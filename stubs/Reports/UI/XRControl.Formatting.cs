/*
 * Stand-in for the reporting engine's report control, its formatting part: the formatting rules
 * applied to it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
	}
}
