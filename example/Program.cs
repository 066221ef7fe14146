/*
 * Builds a small report in code (a report header, a detail band with two labels and a page
 * footer) and opens the designer on it.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;

static class Program {
	[STAThread]
	static void Main() {
		XtraReport report = new XtraReport() { Name = "ExampleReport" };
		ReportHeaderBand reportHeader = new ReportHeaderBand() { Name = "ReportHeader", HeightF = 60 };
		reportHeader.Controls.Add(new XRLabel() { Name = "TitleLabel", Text = "Products", BoundsF = new RectangleF(0, 10, 300, 30) });
		DetailBand detail = new DetailBand() { Name = "Detail", HeightF = 40 };
		detail.Controls.Add(new XRLabel() { Name = "NameLabel", Text = "[ProductName]", BoundsF = new RectangleF(0, 5, 250, 25) });
		detail.Controls.Add(new XRLabel() { Name = "PriceLabel", Text = "[UnitPrice]", BoundsF = new RectangleF(300, 5, 150, 25) });
		PageFooterBand pageFooter = new PageFooterBand() { Name = "PageFooter", HeightF = 40 };
		report.Bands.AddRange(new Band[] { reportHeader, detail, pageFooter });
		using(ReportDesignTool designTool = new ReportDesignTool(report))
			designTool.ShowDesignerDialog();
	}
}
