/*
 * Stand-in for the reporting engine's report control: its anchoring in its container.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public VerticalAnchorStyles AnchorVertical { get; set; }
		public HorizontalAnchorStyles AnchorHorizontal { get; set; }
	}
}
