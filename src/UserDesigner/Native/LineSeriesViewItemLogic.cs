/*
 * Ribbon button dropping down a gallery of line series views: the view the user picks adds a
 * series of that view to the selected chart.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class LineSeriesViewItemLogic : GallerySubItemLogic {
		public LineSeriesViewItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		protected override void FillItems() {
			foreach(ViewType viewType in new[] { ViewType.Line })
				AddGallerySubItem(new GalleryItem() { Caption = viewType.ToString(), Tag = viewType });
		}
	}
}
