/*
 * Stand-in for the reporting engine's cross-band box: its border colour, sides and line style.
 */
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossBandBox {
		public Color BorderColor { get; set; } = Color.Black;
		public BorderSide Borders { get; set; } = BorderSide.Left | BorderSide.Top | BorderSide.Right | BorderSide.Bottom;
		public Color GetEffectiveBorderColor() {
			return BorderColor;
		}
		public BorderDashStyle GetEffectiveBorderDashStyle() {
			return BorderDashStyle;
		}
	}
}
