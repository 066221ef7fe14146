/*
 * Stand-in for the reporting engine's changes between the gallery shown and the one saved: the
 * items changed, deleted and added there.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class GalleryChangesEventArgs : EventArgs {
		public List<GalleryItem> ChangedItems { get; } = new List<GalleryItem>();
		public List<GalleryItem> DeletedItems { get; } = new List<GalleryItem>();
		public List<GalleryItem> NewItems { get; } = new List<GalleryItem>();
		public bool HasChanges { get { return ChangedItems.Count > 0 || DeletedItems.Count > 0 || NewItems.Count > 0; } }
	}
}
