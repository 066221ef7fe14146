/*
 * Stand-in for the reporting engine's collection of a report's bands: whether a band of a kind may
 * be added; a report holds at most one band of each kind except groups, sub-bands and detail
 * reports.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
		public bool CanAdd(BandKind kind) {
			if(kind.IsGroupBand() || kind == BandKind.SubBand || kind == BandKind.DetailReport)
				return true;
			return this[kind] == null;
		}
	}
}
