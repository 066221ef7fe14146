/*
 * Stand-in for the reporting engine's report control: its anchoring in its container and its font.
 */
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public VerticalAnchorStyles AnchorVertical { get; set; }
		public HorizontalAnchorStyles AnchorHorizontal { get; set; }
	}
}
