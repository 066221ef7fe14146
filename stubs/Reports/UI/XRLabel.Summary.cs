/*
 * Stand-in for the reporting engine's label: the summary it prints, edited by the project's
 * summary editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRLabel {
		XRSummary summary;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor("DevExpress.XtraReports.Design.XRSummaryUIEditor, Designer", typeof(UITypeEditor))]
		public XRSummary Summary { get { return summary ?? (summary = new XRSummary()); } set { summary = value; } }
	}
}
