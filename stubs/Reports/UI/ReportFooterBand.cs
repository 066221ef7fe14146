/*
 * Stand-in for the reporting engine's ReportFooter band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class ReportFooterBand : Band {
		public override BandKind BandKind { get { return BandKind.ReportFooter; } }
	}
}
