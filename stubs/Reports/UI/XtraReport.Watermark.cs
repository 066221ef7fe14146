/*
 * Stand-in for the reporting engine's report: its watermark, edited in the designer by the
 * project's watermark editor, and the page settings it prints on.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport : IReport {
		readonly Watermark watermark = new Watermark();
		[Editor("DevExpress.XtraReports.Design.XRWatermarkEditor, Designer", typeof(UITypeEditor))]
		public Watermark Watermark { get { return watermark; } }
		void IReport.ApplyPageSettings(PageSettings pageSettings) {
			pageSettings.Landscape = Landscape;
			pageSettings.PaperSize = new PaperSize("Custom", (int)PageWidth, (int)PageHeight);
		}
	}
}
