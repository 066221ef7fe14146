/*
 * Stand-in for the reporting engine's label: the summary it prints.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRLabel {
		XRSummary summary;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public XRSummary Summary { get { return summary ?? (summary = new XRSummary()); } set { summary = value; } }
	}
}
