using System;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

// Windows Forms under Mono takes one form at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
	// Opens the designer modeless on a small report, the way a program does, and closes it again.
	sealed class OpenDesigner : IDisposable {
		public readonly XtraReport Report;
		public readonly XRLabel Label;
		public readonly ReportDesignTool Tool;
		public OpenDesigner(params Band[] bands) {
			Report = new XtraReport() { Name = "report" };
			DetailBand detail = new DetailBand() { Name = "detail" };
			Label = new XRLabel() { Name = "label", Text = "Hello", BoundsF = new RectangleF(0, 0, 100, 25) };
			detail.Controls.Add(Label);
			Report.Bands.Add(detail);
			Report.Bands.AddRange(bands);
			Tool = new ReportDesignTool(Report);
			Tool.ShowDesigner();
		}
		public XRDesignPanel Panel { get { return Tool.DesignForm.DesignMdiController.ActiveDesignPanel; } }
		public IDesignerHost Host { get { return Panel.GetService<IDesignerHost>(); } }
		public void Dispose() {
			Tool.Dispose();
		}
	}
}
