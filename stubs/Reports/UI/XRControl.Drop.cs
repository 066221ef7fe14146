/*
 * Stand-in for the reporting engine's report control, the parts a drop uses: bounds converted to
 * the units of the report the control joins.
 */
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public void SyncDpi(float dpi) {
			if(dpi == Dpi)
				return;
			float scale = dpi / Dpi;
			RectangleF bounds = BoundsF;
			BoundsF = new RectangleF(bounds.X * scale, bounds.Y * scale, bounds.Width * scale, bounds.Height * scale);
			Dpi = dpi;
		}
	}
}
