/*
 * Stand-in for the reporting engine's rule of which bands a report takes: any number of group
 * headers, group footers, detail reports and sub-bands, one band of every other kind.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
		public bool CanAdd(BandKind kind) {
			switch(kind) {
				case BandKind.GroupHeader:
				case BandKind.GroupFooter:
				case BandKind.DetailReport:
				case BandKind.SubBand:
					return true;
			}
			return this[kind] == null;
		}
	}
}
