/*
 * Stand-in for the reporting engine's sub-band: a band printed right after the band that holds it.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class SubBand : Band {
		public override BandKind BandKind { get { return BandKind.SubBand; } }
	}
}
