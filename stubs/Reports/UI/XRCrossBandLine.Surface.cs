/*
 * Stand-in for the reporting engine's cross-band line: its colour and line style.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandLine {
		public Color ForeColor { get; set; } = Color.Black;
		public DashStyle LineStyle { get; set; } = DashStyle.Solid;
		public Color GetEffectiveForeColor() {
			return ForeColor;
		}
	}
}
