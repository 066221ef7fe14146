using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class BandsTests {
		[Fact]
		public void GalleryDockPanelRegistersItselfAsTheOpenReportsGalleryService() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportGalleryDockPanel gallery = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<ReportGalleryDockPanel>().Single();
				Assert.Same(designer.Panel, gallery.XRDesignPanel);
				Assert.Same(gallery, designer.Panel.GetService(typeof(IReportGalleryService)));
			}
		}
	}
}
