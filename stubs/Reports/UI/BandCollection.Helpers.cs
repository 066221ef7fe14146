/*
 * Stand-in for the reporting engine's collection of a report's bands: the band of a kind, beside the
 * band at a position.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
		public new Band this[int index] {
			get { return base[index]; }
			set { base[index] = value; }
		}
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
