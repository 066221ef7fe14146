/*
 * Ribbon button dropping down a gallery of other series views: the view the user picks adds a
 * series of that view to the selected chart.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class OtherSeriesViewItemLogic : GallerySubItemLogic {
		public OtherSeriesViewItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		protected override void FillItems() {
			foreach(ViewType viewType in new[] { ViewType.Point })
				AddGallerySubItem(new GalleryItem() { Caption = viewType.ToString(), Tag = viewType });
		}
	}
}
