/*
 * Layout of one band in the design view, in the view's client pixels: the caption strip above the
 * band and the band's own area (empty when the band is collapsed).
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
	public class BandViewInfo {
		public BandViewInfo(Band band, RectangleF captionBounds, RectangleF bandBounds) {
			Band = band;
			CaptionBounds = captionBounds;
			BandBounds = bandBounds;
		}
		public Band Band { get; }
		public RectangleF CaptionBounds { get; }
		public RectangleF BandBounds { get; }
		public RectangleF Bounds { get { return RectangleF.Union(CaptionBounds, BandBounds); } }
		public bool Expanded { get { return Band.Expanded; } }
	}
}
