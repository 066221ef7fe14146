/*
 * The band a selection starts in: the band of the primary selection, else of the first selected
 * control, else the report's Detail band or its first band.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class SelectionServiceExtensions {
		public static Band GetStartBand(this ISelectionService selectionService, XtraReport report) {
			XRControl control = selectionService?.PrimarySelection as XRControl;
			if(control?.Band == null && selectionService != null)
				foreach(object component in selectionService.GetSelectedComponents())
					if((control = component as XRControl)?.Band != null)
						break;
			if(control?.Band != null && !(control.Band is XtraReportBase))
				return control.Band;
			return report.Bands[BandKind.Detail] ?? (report.Bands.Count > 0 ? report.Bands[0] : null);
		}
	}
}
