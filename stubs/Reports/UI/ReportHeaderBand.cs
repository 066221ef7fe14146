/*
 * Stand-in for the reporting engine's ReportHeader band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class ReportHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.ReportHeader; } }
	}
}
