/*
 * Snaps a dragged location in a band's view to the report's snap grid. Holding Alt turns
 * snapping off.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Snapping {
	public static class SnappingHelper {
		public static bool IsSnappingAllowed { get { return (Control.ModifierKeys & Keys.Alt) == 0; } }
		public static PointF SnapRectLocation(PointF location, Band band, XRControl primaryControl, XRControl[] controls, IDesignerHost host) {
			XtraReport report = host.RootComponent as XtraReport;
			if(report == null || (report.SnappingMode & SnappingMode.SnapToGrid) == 0 || report.SnapGridSize <= 0)
				return location;
			// The grid size in report units is converted to scaled pixels for the current zoom, so
			// snapping follows the view.
			float step = ZoomService.GetInstance(host).ToScaledPixels(report.SnapGridSize, report.Dpi);
			return new PointF(SnapValue(location.X, step), SnapValue(location.Y, step));
		}
		static float SnapValue(float value, float step) {
			// Rounds to the nearest multiple of step, with halves going to the even multiple. With
			// step 10, 27 becomes 30 and 25 becomes 20.
			return (float)Math.Round(value / step) * step;
		}
	}
}
