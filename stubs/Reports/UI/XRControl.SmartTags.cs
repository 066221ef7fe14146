/*
 * Stand-in for the reporting engine's control: whether its text wraps at its width.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public bool WordWrap { get; set; } = true;
	}
}
