/*
 * Stand-in for the reporting engine's BottomMargin band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class BottomMarginBand : MarginBand {
		public override BandKind BandKind { get { return BandKind.BottomMargin; } }
	}
}
