/*
 * Stand-in for the reporting engine's group level: the header and footer bands of one level.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRGroup {
		public GroupHeaderBand Header { get; internal set; }
		public GroupFooterBand Footer { get; internal set; }
	}
}
