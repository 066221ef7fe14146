/*
 * Stand-in for the reporting engine's report control: its anchoring in its container and its lock
 * in the designer, which a locked container passes on to the controls it holds.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public VerticalAnchorStyles AnchorVertical { get; set; }
		public HorizontalAnchorStyles AnchorHorizontal { get; set; }
		public bool LockedInUserDesigner { get; set; }
		public bool ActualLockedInUserDesigner { get { return LockedInUserDesigner || Parent != null && Parent.ActualLockedInUserDesigner; } }
	}
}
