/*
 * Ribbon gallery of bar code symbologies: checks the symbology of the selected bar codes and sets
 * the one the user picks.
 */
using System;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class BarCodeSymbologyItemLogic : GalleryItemLogic {
		public BarCodeSymbologyItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			foreach(BarCodeSymbology symbology in Enum.GetValues(typeof(BarCodeSymbology)))
				AddGalleryItem(symbology.ToString(), symbology);
		}
		protected override object GetValueFromComponent(object component) {
			XRBarCode barCode = component as XRBarCode;
			return barCode != null && barCode.Symbology != null ? (object)barCode.Symbology.SymbologyCode : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRBarCode && propertyName == "Symbology";
		}
	}
}
