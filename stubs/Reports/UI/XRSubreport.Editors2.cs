/*
 * Stand-in for the reporting engine's subreport control: the report it prints, picked by the
 * project's report source editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRSubreport {
		[Editor("DevExpress.XtraReports.Design.ReportSourceEditor, Designer", typeof(UITypeEditor))]
		public XtraReport ReportSource { get; set; }
	}
}
