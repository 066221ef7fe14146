/*
 * Stand-in for the reporting engine's TopMargin band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class TopMarginBand : MarginBand {
		public override BandKind BandKind { get { return BandKind.TopMargin; } }
	}
}
