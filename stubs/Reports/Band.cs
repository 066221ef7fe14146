/*
 * Stand-in for the reporting engine's bands: a band is a control of the report's full width whose
 * height the designer shows, and whose kind tells what it prints.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public enum BandKind {
		None,
		TopMargin,
		ReportHeader,
		PageHeader,
		GroupHeader,
		Detail,
		GroupFooter,
		ReportFooter,
		PageFooter,
		BottomMargin,
		DetailReport,
		SubBand,
		VerticalHeader,
		VerticalDetail,
		VerticalTotal
	}
	public abstract class Band : XRControl {
		protected Band() {
			HeightF = 100;
		}
		[Browsable(false)]
		public abstract BandKind BandKind { get; }
	}
	public class TopMarginBand : Band {
		public override BandKind BandKind { get { return BandKind.TopMargin; } }
	}
	public class ReportHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.ReportHeader; } }
	}
	public class PageHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.PageHeader; } }
	}
	public class DetailBand : Band {
		public override BandKind BandKind { get { return BandKind.Detail; } }
	}
	public class ReportFooterBand : Band {
		public override BandKind BandKind { get { return BandKind.ReportFooter; } }
	}
	public class PageFooterBand : Band {
		public override BandKind BandKind { get { return BandKind.PageFooter; } }
	}
	public class BottomMarginBand : Band {
		public override BandKind BandKind { get { return BandKind.BottomMargin; } }
	}
}
