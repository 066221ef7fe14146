/*
 * Stand-in for the reporting engine's collection of a band's sub-bands.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class SubBandCollection : OwnedCollection<SubBand> {
		public SubBandCollection(Band owner) : base(owner) { }
	}
}
