/*
 * Stand-in for the reporting engine's report control, its formatting part: the back colour and the
 * text alignment that the formatting commands set.
 */
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public Color BackColor { get; set; } = Color.Transparent;
		public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
	}
}
