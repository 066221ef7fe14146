/*
 * Stand-in for the reporting engine's bands: the band that prints just before a band of a report,
 * by the weights that order the report's bands.
 */
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public abstract partial class Band {
		public Band GetPreviousBand() {
			XtraReportBase report = Parent as XtraReportBase;
			if(report == null)
				return null;
			int weight = GetWeightingFactor();
			return report.Bands.Where(band => band != this && band.GetWeightingFactor() < weight).OrderBy(band => band.GetWeightingFactor()).LastOrDefault();
		}
	}
}
