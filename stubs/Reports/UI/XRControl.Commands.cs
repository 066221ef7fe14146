/*
 * Stand-in for the reporting engine's control lock in the end-user designer (a control is locked
 * when it or one of its parents is).
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public bool LockedInUserDesigner { get; set; }
		public bool ActualLockedInUserDesigner { get { return LockedInUserDesigner || Parent != null && Parent.ActualLockedInUserDesigner; } }
	}
}
