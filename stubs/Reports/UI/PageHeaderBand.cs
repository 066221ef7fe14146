/*
 * Stand-in for the reporting engine's PageHeader band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class PageHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.PageHeader; } }
	}
}
