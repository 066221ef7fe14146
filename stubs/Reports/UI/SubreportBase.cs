/*
 * Stand-in for the reporting engine's base of subreport controls: a control that prints another
 * report, its source. Its designer is the project's SubreportDesignerBase.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.SubreportDesignerBase, Designer")]
	public partial class SubreportBase : XRControl {
		[Editor("DevExpress.XtraReports.Design.ReportSourceEditor, Designer", typeof(UITypeEditor))]
		public XtraReport ReportSource { get; set; }
	}
}
