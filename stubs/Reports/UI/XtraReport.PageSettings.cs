/*
 * Stand-in for the reporting engine's page settings of a report (unit, paper, size, orientation,
 * margins), its update block, and the default report a new document starts from: top margin,
 * detail and bottom margin bands.
 */
using System.Drawing.Printing;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		int updateCount;
		public ReportUnit ReportUnit { get; set; }
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public float PageHeight { get; set; } = 1100;
		public bool RollPaper { get; set; }
		public bool Landscape { get; set; }
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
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
