/*
 * Stand-in for the reporting engine's PageFooter band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class PageFooterBand : Band {
		public override BandKind BandKind { get { return BandKind.PageFooter; } }
	}
}
