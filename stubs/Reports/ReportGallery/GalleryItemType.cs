/*
 * Stand-in for the reporting engine's types of stored gallery items: a folder or layout shown by
 * its kind, several controls, or a single control of a toolbox type.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public enum GalleryItemType {
		View,
		MultipleControl,
		Label,
		PictureBox,
		Table,
		Panel,
		Chart,
		Other
	}
}
