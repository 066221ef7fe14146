/*
 * Ribbon gallery of sparkline views: checks the view of the selected sparklines and sets the one
 * the user picks.
 */
using System;
using DevExpress.Sparkline;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class SparklineViewItemLogic : GalleryItemLogic {
		public SparklineViewItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			foreach(SparklineViewType viewType in Enum.GetValues(typeof(SparklineViewType)))
				AddGalleryItem(viewType.ToString(), viewType);
		}
		protected override object GetValueFromComponent(object component) {
			XRSparkline sparkline = component as XRSparkline;
			return sparkline != null && sparkline.View != null ? (object)sparkline.View.Type : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRSparkline && propertyName == "View";
		}
	}
}
