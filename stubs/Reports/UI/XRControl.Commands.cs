/*
 * Stand-in for the reporting engine's lock of a control in the end-user designer: a control is
 * locked when it or one of its parents is.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public bool LockedInUserDesigner { get; set; }
		[Browsable(false)]
		public bool ActualLockedInUserDesigner { get { return LockedInUserDesigner || Parent != null && Parent.ActualLockedInUserDesigner; } }
	}
}
