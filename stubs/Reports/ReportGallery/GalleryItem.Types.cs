/*
 * Stand-in for the reporting engine's report gallery item: the type of what it stores.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public partial class GalleryItem {
		public GalleryItemType ItemType { get; set; }
	}
}
