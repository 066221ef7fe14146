/*
 * Maps a gallery item's ItemKind string to a new drag handler that shares the stored designer
 * host. Matching is exact and case-sensitive, as with any C# string switch, and an unrecognized
 * kind returns null, so callers receive no handler.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.ReportGallery;

namespace DevExpress.XtraReports.Design {
	public class ReportGalleryDragDropService : IReportGalleryDragDropService {
		IDesignerHost designerHost;
		public ReportGalleryDragDropService(IDesignerHost designerHost) {
			this.designerHost = designerHost;
		}
		public IDragHandler GetDragHandler(GalleryItem galleryItem) {
			switch(galleryItem.ItemKind) {
				case "Report":
					return new ReportGallery.GalleryReportDragHandler(designerHost);
				case "Control":
					return new ReportGallery.GalleryControlDragHandler(designerHost);
				case "Component":
					return new ReportGallery.GalleryDataComponentDragHandler(designerHost);
				case "Style":
					return new ReportGallery.GalleryFormattingComponentDragHandler(designerHost);
				case "Band":
					return new ReportGallery.GalleryBandDragHandler(designerHost);
			}
			return null;
		}
	}
}
