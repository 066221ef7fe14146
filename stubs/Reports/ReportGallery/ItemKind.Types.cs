/*
 * Stand-in for the reporting engine's kinds of report gallery items: the toolbox type of a stored
 * control's item type.
 */
using System;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGallery {
	public static partial class ItemKind {
		public static Type GetTypeByItemType(GalleryItemType itemType) {
			switch(itemType) {
				case GalleryItemType.Label:
					return typeof(XRLabel);
				case GalleryItemType.PictureBox:
					return typeof(XRPictureBox);
				case GalleryItemType.Table:
					return typeof(XRTable);
				case GalleryItemType.Panel:
					return typeof(XRPanel);
				case GalleryItemType.Chart:
					return typeof(XRChart);
			}
			return typeof(XRControl);
		}
	}
}
