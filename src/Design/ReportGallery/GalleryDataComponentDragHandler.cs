/*
 * Turns a dragged report gallery item into a data component for the base drag handler to drop onto
 * the report.
 */
using DevExpress.DataAccess;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.ReportGallery;
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design.ReportGallery {
	public class GalleryDataComponentDragHandler : DataComponentDragHandler {
		public GalleryDataComponentDragHandler(IDesignerHost host) : base(host) { }

		protected override IDataComponent GetDataComponent(IDataObject data) {
			// Data without a gallery item yields null; an item of any kind other than Component
			// throws, and the first data component the gallery creates is returned.
			GalleryItem galleryItem;
			if(!data.TryGetGalleryItem(out galleryItem))
				return null;
			if(galleryItem.ItemKind != "Component")
				throw new ArgumentException("e");
			var component = ReportGalleryExtension.Instance.CreateComponent(galleryItem) as IEnumerable;
			return component.OfType<IDataComponent>().FirstOrDefault();
		}
	}
}
