/*
 * Stand-in for the reporting engine's page settings of a report (unit, paper, size, orientation,
 * margins), its update block, and the default report a new document starts from: top margin,
 * detail and bottom margin bands.
 */
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		int updateCount;
		public bool RollPaper { get; set; }
		public bool IsUpdating { get { return updateCount > 0; } }
		public void BeginUpdate() {
			updateCount++;
		}
		public void EndUpdate() {
			if(updateCount > 0)
				updateCount--;
		}
		public static XtraReport GetDefaultReport() {
			XtraReport report = new XtraReport();
			report.Bands.Add(new TopMarginBand() { HeightF = report.Margins.Top });
			report.Bands.Add(new DetailBand());
			report.Bands.Add(new BottomMarginBand() { HeightF = report.Margins.Bottom });
			return report;
		}
	}
}
