/*
 * Ribbon gallery of chart appearances: lists the appearances of the selected chart, checks the
 * appearance and palette color the selected charts share, and sets the one the user picks.
 */
using System;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ChartAppearanceNameItemLogic : GalleryItemLogic {
		public ChartAppearanceNameItemLogic(CommandGalleryBarItem galleryItem) : base(galleryItem) {
		}
		protected override void FillItems() {
			Gallery.Groups[0].Items.Clear();
			XRChart chart = SelectionService?.PrimarySelection as XRChart;
			if(chart != null) {
				foreach(ChartAppearance appearance in chart.AppearanceRepository)
					AddGalleryItem(appearance.Name, Tuple.Create(appearance.Name, 0));
			}
		}
		protected override void SetBarItemValue(object value) {
			FillItems();
			base.SetBarItemValue(value);
		}
		protected override object GetValueFromComponent(object component) {
			XRChart chart = component as XRChart;
			return chart != null ? Tuple.Create(chart.AppearanceName, chart.PaletteBaseColorNumber) : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRChart && (propertyName == "AppearanceName" || propertyName == "PaletteBaseColorNumber");
		}
	}
}
