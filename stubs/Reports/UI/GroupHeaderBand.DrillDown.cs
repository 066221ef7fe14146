/*
 * Stand-in for the reporting engine's group header band: the control that expands and collapses it
 * (picked by the project's drill-down band editor).
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand {
		[Editor("DevExpress.XtraReports.Design.DrillDownBandEditor, Designer", typeof(UITypeEditor))]
		public XRControl DrillDownControl { get; set; }
	}
}
