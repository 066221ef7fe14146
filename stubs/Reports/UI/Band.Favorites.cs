/*
 * Stand-in for the reporting engine's bands: the place of a band type in a report's band order.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		static readonly Type[] bandTypes = { typeof(TopMarginBand), typeof(ReportHeaderBand), typeof(PageHeaderBand), typeof(GroupHeaderBand), typeof(DetailBand),
			typeof(DetailReportBand), typeof(GroupFooterBand), typeof(ReportFooterBand), typeof(PageFooterBand), typeof(BottomMarginBand), typeof(SubBand) };
		public static int GetWeightByType(Type bandType) {
			int index = Array.FindIndex(bandTypes, x => x.IsAssignableFrom(bandType));
			return index < 0 ? bandTypes.Length + 1 : index + 1;
		}
	}
}
