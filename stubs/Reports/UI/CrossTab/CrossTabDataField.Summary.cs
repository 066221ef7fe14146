/*
 * Stand-in for the reporting engine's cross-tab data field: how its values are summarized and shown.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public partial class CrossTabDataField {
		public SummaryType SummaryType { get; set; } = SummaryType.Sum;
		public SummaryDisplayType SummaryDisplayType { get; set; }
	}
}
