/*
 * Stand-in for the report gallery's item: a stored report, control, component, style or band,
 * told apart by its kind.
 */
namespace DevExpress.XtraReports.ReportGallery {
	public partial class GalleryItem {
		public string ItemKind { get; set; }
		public string DisplayName { get; set; }
	}
}
