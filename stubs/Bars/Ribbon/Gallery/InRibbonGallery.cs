/*
 * Stand-in for the ribbon library's gallery shown inside the ribbon: groups of items whose clicks
 * it reports; PerformItemClick clicks an item.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public partial class InRibbonGallery {
		readonly List<GalleryItemGroup> groups = new List<GalleryItemGroup>();
		public List<GalleryItemGroup> Groups { get { return groups; } }
		public event EventHandler<GalleryItemClickEventArgs> ItemClick;
		public void PerformItemClick(GalleryItem item) {
			ItemClick?.Invoke(this, new GalleryItemClickEventArgs(item));
		}
	}
}
