/*
 * Stand-in for the reporting engine's style sheet of a report.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyleSheet : Collection<XRControlStyle> {
	}
}
