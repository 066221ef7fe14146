/*
 * Stand-in for the ribbon library's group of gallery items.
 */
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public partial class GalleryItemGroup {
		readonly List<GalleryItem> items = new List<GalleryItem>();
		public string Caption { get; set; } = string.Empty;
		public List<GalleryItem> Items { get { return items; } }
	}
}
