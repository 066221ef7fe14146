/*
 * Stand-in for the reporting engine's saved state of the gallery tree: the ids of its expanded
 * folders.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.XtraReports.ReportGallery {
	[Serializable]
	public partial class GalleryState {
		public List<string> ExpandedIDs { get; set; } = new List<string>();
	}
}
