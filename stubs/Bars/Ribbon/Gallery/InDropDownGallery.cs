/*
 * Stand-in for the ribbon library's gallery shown in a drop-down: groups of items laid out in rows,
 * whose clicks it reports; PerformItemClick clicks an item.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public partial class InDropDownGallery {
		readonly List<GalleryItemGroup> groups = new List<GalleryItemGroup>();
		public List<GalleryItemGroup> Groups { get { return groups; } }
		public int RowCount { get; set; }
		public System.Drawing.Size ImageSize { get; set; }
		public event EventHandler<GalleryItemClickEventArgs> ItemClick;
		public void PerformItemClick(GalleryItem item) {
			ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
		}
	}
}
