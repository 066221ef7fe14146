/*
 * Stand-in for the ribbon library's arguments of a click on a gallery item.
 */
using System;

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public partial class GalleryItemClickEventArgs : EventArgs {
		public GalleryItemClickEventArgs(GalleryItem item) {
			Item = item;
		}
		public GalleryItem Item { get; private set; }
	}
}
