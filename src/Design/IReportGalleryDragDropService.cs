/*
 * A contract returning a drag handler for a report gallery item.
 */
namespace DevExpress.XtraReports.Design {
    using DevExpress.XtraReports.ReportGallery;

    public interface IReportGalleryDragDropService {
        IDragHandler GetDragHandler(GalleryItem galleryItem);
    }
}
