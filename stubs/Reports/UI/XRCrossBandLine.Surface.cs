/*
 * Stand-in for the reporting engine's cross-band line: its line style.
 */
using System.Drawing.Drawing2D;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandLine {
		public DashStyle LineStyle { get; set; } = DashStyle.Solid;
	}
}
