/*
 * Stand-in for the reporting engine's cross-tab data field: the summary it shows.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabDataField {
		public SummaryType SummaryType { get; set; }
	}
}
