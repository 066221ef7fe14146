/*
 * Layout of the caption of a vertical band: a strip of the caption height at the band's location,
 * as wide as the band, moved along when the bands scroll.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
	public class VerticalBandCaptionViewInfo {
		readonly float height;
		public VerticalBandCaptionViewInfo(Band band, float height) {
			Band = band;
			this.height = height;
		}
		public Band Band { get; }
		public RectangleF Bounds { get; private set; }
		public void Calculate(PointF location, float width) {
			Bounds = new RectangleF(location, new SizeF(width, height));
		}
		public void ApplyLocationOffset(float x, float y) {
			RectangleF bounds = Bounds;
			bounds.Offset(x, y);
			Bounds = bounds;
		}
	}
}
