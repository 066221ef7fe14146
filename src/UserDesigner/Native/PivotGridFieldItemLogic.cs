/*
 * Ribbon button dropping down the areas of a pivot grid: the area the user picks adds a field in
 * that area to the selected pivot grid.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraPivotGrid;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class PivotGridFieldItemLogic : GallerySubItemLogic {
		public PivotGridFieldItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		protected override void FillItems() {
			foreach(PivotArea area in Enum.GetValues(typeof(PivotArea)))
				AddGallerySubItem(new GalleryItem() { Caption = area.ToString(), Tag = area });
		}
	}
}
