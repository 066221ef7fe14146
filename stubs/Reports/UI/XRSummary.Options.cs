/*
 * Stand-in for the reporting engine's label summary: whether null values are skipped and strings
 * are summed up as numbers.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRSummary {
		public bool IgnoreNullValues { get; set; }
		public bool TreatStringsAsNumerics { get; set; }
	}
}
