/*
 * Stand-in for the reporting engine's bands: their sub-bands, the weight that orders a band among
 * the report's bands, and the appearance a band takes from another (this stand-in carries none).
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		[Browsable(false)]
		public bool HasSubBands { get { return subBands != null && subBands.Count > 0; } }
		public void AssignAppearance(Band source) {
		}
		public int GetWeightingFactor() {
			switch(BandKind) {
				case BandKind.TopMargin: return 0;
				case BandKind.ReportHeader: return 100;
				case BandKind.PageHeader: return 200;
				case BandKind.VerticalHeader: return 250;
				case BandKind.GroupHeader: return GroupHeaderBand.GetWeightingFactor(((GroupBand)this).Level);
				case BandKind.Detail: return 2000;
				case BandKind.VerticalDetail: return 2000;
				case BandKind.DetailReport: return 3000 + ((DetailReportBand)this).Level;
				case BandKind.VerticalTotal: return 3500;
				case BandKind.GroupFooter: return GroupFooterBand.GetWeightingFactor(((GroupBand)this).Level);
				case BandKind.ReportFooter: return 5000;
				case BandKind.PageFooter: return 6000;
				case BandKind.BottomMargin: return 7000;
				default: return 8000;
			}
		}
		internal override IEnumerable<XRControl> ChildControls { get { return base.ChildControls.Concat(SubBands); } }
		internal override void AddChild(XRControl child) {
			if(child is SubBand subBand)
				SubBands.Add(subBand);
			else
				base.AddChild(child);
		}
		internal override void RemoveChild(XRControl child) {
			if(child is SubBand subBand)
				SubBands.Remove(subBand);
			else
				base.RemoveChild(child);
		}
	}
}
