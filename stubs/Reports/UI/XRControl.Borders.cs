/*
 * Stand-in for the reporting engine's border settings of a control: the border's width and dash
 * style.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public float BorderWidth { get; set; } = 1;
		public BorderDashStyle BorderDashStyle { get; set; }
	}
}
