/*
 * Stand-in for the reporting engine's kinds of gallery change that are saved.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public enum GalleryChangeType {
		None,
		Add,
		Remove,
		Refresh
	}
}
