/*
 * Stand-in for the reporting engine's label settings the label commands toggle.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRLabel {
		public bool AutoWidth { get; set; }
	}
}
