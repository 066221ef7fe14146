/*
 * Ribbon button dropping down the page orientations: checks the report's orientation before each
 * drop-down and when the report changes, and sets the one the user picks.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class PageOrientationItemLogic : GallerySubItemLogic {
		public PageOrientationItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		protected override void FillItems() {
			foreach(PageOrientation orientation in new[] { PageOrientation.Portrait, PageOrientation.Landscape })
				AddGallerySubItem(new GalleryItem() { Caption = orientation.ToString(), Tag = orientation });
		}
		protected override object GetReportValue(XtraReport report) {
			return report.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
		}
	}
}
