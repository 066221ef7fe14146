/*
 * Ribbon button dropping down the palettes of the selected chart: before each drop-down lists them
 * and checks the chart's palette, and sets the palette the user picks.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
	class ChartPalleteNameItemLogic : GallerySubItemLogic {
		public ChartPalleteNameItemLogic(CommandBarItem commandBarItem, RibbonControl ribbon) : base(commandBarItem, ribbon) {
		}
		XRChart SelectedChart { get { return SelectionService?.PrimarySelection as XRChart; } }
		protected override void FillItems() {
			Gallery.Groups[0].Items.Clear();
			XRChart chart = SelectedChart;
			if(chart != null) {
				foreach(string paletteName in chart.PaletteRepository.Keys)
					AddGallerySubItem(new GalleryItem() { Caption = paletteName, Tag = paletteName });
			}
		}
		protected override void OnBeforePopup(object sender, EventArgs e) {
			FillItems();
			XRChart chart = SelectedChart;
			if(chart != null)
				SetBarItemValue(chart.PaletteName);
			else
				ResetBarItemValue();
		}
		protected override object GetValueFromComponent(object component) {
			XRChart chart = component as XRChart;
			return chart != null ? chart.PaletteName : null;
		}
		protected override bool RefreshOnComponentChanged(object component, string propertyName) {
			return component is XRChart && propertyName == "PaletteName";
		}
	}
}
