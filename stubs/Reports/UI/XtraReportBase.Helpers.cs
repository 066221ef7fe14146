/*
 * Stand-in for the reporting engine's base of reports: its group levels, detail report and vertical
 * bands, the band it makes for a kind, and bands joining or leaving it when their Parent changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		[Browsable(false)]
		public XRGroupCollection Groups { get { return new XRGroupCollection(Bands.OfType<GroupBand>()); } }
		[Browsable(false)]
		public List<DetailReportBand> DetailReportBands { get { return Bands.OfType<DetailReportBand>().ToList(); } }
		[Browsable(false)]
		public List<VerticalBand> VerticalBands {
			get { return Bands.OfType<VerticalBand>().ToList(); }
		}
		public static Band CreateBand(BandKind kind) {
			switch(kind) {
				case BandKind.TopMargin: return new TopMarginBand();
				case BandKind.ReportHeader: return new ReportHeaderBand();
				case BandKind.PageHeader: return new PageHeaderBand();
				case BandKind.GroupHeader: return new GroupHeaderBand();
				case BandKind.Detail: return new DetailBand();
				case BandKind.GroupFooter: return new GroupFooterBand();
				case BandKind.ReportFooter: return new ReportFooterBand();
				case BandKind.PageFooter: return new PageFooterBand();
				case BandKind.BottomMargin: return new BottomMarginBand();
				case BandKind.DetailReport: return new DetailReportBand();
				case BandKind.SubBand: return new SubBand();
				case BandKind.VerticalHeader: return new VerticalHeaderBand();
				case BandKind.VerticalDetail: return new VerticalDetailBand();
				case BandKind.VerticalTotal: return new VerticalTotalBand();
				default: throw new ArgumentException("No band of kind " + kind, nameof(kind));
			}
		}
		internal override IEnumerable<XRControl> ChildControls { get { return base.ChildControls.Concat(Bands); } }
		internal override void AddChild(XRControl child) {
			if(child is Band band && !(child is SubBand))
				Bands.Add(band);
			else
				base.AddChild(child);
		}
		internal override void RemoveChild(XRControl child) {
			if(child is Band band && !(child is SubBand))
				Bands.Remove(band);
			else
				base.RemoveChild(child);
		}
	}
}
