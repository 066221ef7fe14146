/*
 * Ribbon gallery of shapes: checks the shape of the selected shape controls and sets the one the
 * user picks.
 */
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ShapeTypeItemLogic : GalleryItemLogic {
		public ShapeTypeItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			foreach(ShapeId shapeId in ShapeFactory.ShapeNamesIds)
				AddGalleryItem(shapeId.ToString(), shapeId);
		}
		protected override object GetValueFromComponent(object component) {
			XRShape shape = component as XRShape;
			return shape != null && shape.Shape != null ? (object)shape.Shape.ShapeId : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRShape && propertyName == "Shape";
		}
	}
}
