/*
 * Stand-in for the reporting engine's Detail band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class DetailBand : Band {
		public override BandKind BandKind { get { return BandKind.Detail; } }
	}
}
