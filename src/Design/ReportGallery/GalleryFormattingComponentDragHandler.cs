/*
 * Supplies the style component for a dragged gallery item of kind "Style", leaving the rest of the
 * formatting drop to the base handler.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.ReportGallery {
	class GalleryFormattingComponentDragHandler : FormattingComponentDragHandler {
		public GalleryFormattingComponentDragHandler(IDesignerHost host)
			: base(host) {
		}
		protected override IComponent GetComponent(IDataObject data) {
			GalleryItem item;
			// Data that does not carry a gallery item yields no component.
			if(!data.TryGetGalleryItem(out item))
				return null;
			// Only the first XRControlStyle the extension produces is used; other item kinds, or a
			// result with no style, give null.
			if(item != null && item.ItemKind == "Style")
				return (ReportGalleryExtension.Instance.CreateComponent(item) as IEnumerable).OfType<XRControlStyle>().FirstOrDefault();
			return null;
		}
	}
}
