/*
 * Stand-in for the reporting engine's collection of a report's bands: the band of a kind.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
		public Band this[BandKind kind] {
			get {
				foreach(Band band in this)
					if(band.BandKind == kind)
						return band;
				return null;
			}
		}
	}
}
