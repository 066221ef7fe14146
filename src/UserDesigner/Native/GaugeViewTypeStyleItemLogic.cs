/*
 * Ribbon gallery of gauge views: each item is a gauge type with one of its styles; checks the view
 * of the selected gauges and sets the type and style the user picks.
 */
using System;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class GaugeViewTypeStyleItemLogic : GalleryItemLogic {
		public GaugeViewTypeStyleItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			foreach(DashboardGaugeStyle style in new[] { DashboardGaugeStyle.Full, DashboardGaugeStyle.Half, DashboardGaugeStyle.ThreeFourth })
				AddGaugeItem(DashboardGaugeType.Circular, style);
			foreach(DashboardGaugeStyle style in new[] { DashboardGaugeStyle.Horizontal, DashboardGaugeStyle.Vertical })
				AddGaugeItem(DashboardGaugeType.Linear, style);
		}
		void AddGaugeItem(DashboardGaugeType type, DashboardGaugeStyle style) {
			AddGalleryItem(type + " " + style, Tuple.Create(type, style));
		}
		protected override object GetValueFromComponent(object component) {
			XRGauge gauge = component as XRGauge;
			return gauge != null ? Tuple.Create(gauge.ViewType, gauge.ViewStyle) : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRGauge && (propertyName == "ViewType" || propertyName == "ViewStyle");
		}
	}
}
