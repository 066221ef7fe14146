/*
 * Ribbon button dropping down border widths: before each drop-down checks the width the selected
 * controls share, and sets the width the user picks.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class BorderWidthItemLogic : GallerySubItemLogic {
		public BorderWidthItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		protected override void FillItems() {
			for(int width = 1; width <= 5; width++)
				AddGallerySubItem(new GalleryItem() { Caption = width + " px", Tag = (float)width });
		}
		protected override void OnBeforePopup(object sender, EventArgs e) {
			if(SelectionService != null)
				UpdateBarItemValueFromSelectedComponents();
			else
				ResetBarItemValue();
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			return control != null ? (object)control.BorderWidth : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRControl && propertyName == "BorderWidth";
		}
	}
}
