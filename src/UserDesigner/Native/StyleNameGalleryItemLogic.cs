/*
 * Ribbon gallery of the report's styles: lists the styles of the panel's report each time a panel
 * activates or the report's style sheet changes, checks the style of the selected controls and
 * gives them the style the user picks.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class StyleNameGalleryItemLogic : GalleryItemLogic {
		public StyleNameGalleryItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			Gallery.Groups[0].Items.Clear();
			XtraReport report = DesignPanel?.Report;
			if(report != null) {
				foreach(XRControlStyle style in report.StyleSheet)
					AddGalleryItem(style.Name, style.Name);
			}
		}
		protected override void OnDesignPanelActivated(object sender, EventArgs e) {
			base.OnDesignPanelActivated(sender, e);
			FillItems();
		}
		protected override object GetValueFromComponent(object component) {
			XRControl control = component as XRControl;
			return control != null ? control.StyleName : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			if(component is XtraReport && propertyName == "StyleSheet")
				FillItems();
			return component is XRControl && propertyName == "StyleName";
		}
	}
}
