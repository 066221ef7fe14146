/*
 * Stand-in for the reporting engine's control lock in the end-user designer (a control is locked
 * when it or one of its parents is). A disposed control leaves its parent.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public bool LockedInUserDesigner { get; set; }
		public bool ActualLockedInUserDesigner { get { return LockedInUserDesigner || Parent != null && Parent.ActualLockedInUserDesigner; } }
		protected override void Dispose(bool disposing) {
			if(disposing && Parent != null) {
				if(this is Band band && Parent is XtraReportBase report)
					report.Bands.Remove(band);
				else
					Parent.Controls.Remove(this);
			}
			base.Dispose(disposing);
		}
	}
}
