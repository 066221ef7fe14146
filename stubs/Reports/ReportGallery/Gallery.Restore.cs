/*
 * Stand-in for the reporting engine's report gallery: a deleted item brought back, into its own
 * folder while that is still there, otherwise into the root folder of its kind.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class Gallery {
		public IList<GalleryItem> RestoreItem(GalleryItem item) {
			GalleryItem restored = item.Clone();
			if(restored.SID != null && !Items.Any(x => x.ID == restored.SID))
				restored.SID = ItemKind.GetContainerID(restored.ItemKind);
			return new List<GalleryItem> { restored };
		}
	}
}
