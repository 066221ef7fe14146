/*
 * Stand-in for the reporting engine's report gallery item: a folder or a stored layout with its
 * id, the id of the folder that holds it, the name shown and its kind.
 */
using System;

namespace DevExpress.XtraReports.ReportGallery {
	[Serializable]
	public partial class GalleryItem {
		public string ID { get; set; } = Guid.NewGuid().ToString();
		public string SID { get; set; }
		public string DisplayName { get; set; }
		public string ItemKind { get; set; }
		public byte[] Content { get; set; }
	}
}
