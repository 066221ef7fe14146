/*
 * The page settings a user gives new reports: unit, paper kind and size, roll paper, orientation
 * and margins, by default a Letter page in hundredths of an inch with one-inch margins.
 */
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public class ReportSettings {
		public ReportUnit ReportUnit { get; set; } = ReportUnit.HundredthsOfAnInch;
		public PaperKind PaperKind { get; set; } = PaperKind.Letter;
		public float PageWidth { get; set; } = 850;
		public float PageHeight { get; set; } = 1100;
		public bool RollPaper { get; set; }
		public bool Landscape { get; set; }
		public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
	}
}
