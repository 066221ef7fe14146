/*
 * Stand-in for the reporting engine's detail report band: the control of the outer report's Detail
 * band that expands and collapses it (picked by the project's drill-down report editor).
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class DetailReportBand {
		[Editor("DevExpress.XtraReports.Design.DrillDownReportEditor, Designer", typeof(UITypeEditor))]
		public XRControl DrillDownControl { get; set; }
	}
}
