/*
 * Layout of one band in the design view, in the view's client pixels: the caption strip above the
 * band with its expand button and text, the band's own area (empty when the band is collapsed),
 * and the edges where the pointer sizes the band.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
	public class BandViewInfo {
		const float ButtonSize = 11;
		const float SideHitTestSize = 2;
		public BandViewInfo(Band band, RectangleF captionBounds, RectangleF bandBounds) {
			Band = band;
			CaptionBounds = captionBounds;
			BandBounds = bandBounds;
		}
		public Band Band { get; }
		public RectangleF CaptionBounds { get; }
		public RectangleF BandBounds { get; }
		public RectangleF BandBoundsF { get { return BandBounds; } }
		public bool RightToLeftLayout { get { return false; } }
		public RectangleF BoundsF { get { return RectangleF.Union(CaptionBounds, BandBounds); } }
		public Rectangle Bounds { get { return Rectangle.Round(BoundsF); } }
		public Rectangle BoundsWithChildren { get { return Bounds; } }
		public bool Expanded { get { return Band.Expanded; } }
		public RectangleF ButtonBounds { get { return new RectangleF(CaptionBounds.X + 4, CaptionBounds.Y + (CaptionBounds.Height - ButtonSize) / 2, ButtonSize, ButtonSize); } }
		public RectangleF TextBounds { get { return RectangleF.FromLTRB(ButtonBounds.Right + 4, CaptionBounds.Top, CaptionBounds.Right, CaptionBounds.Bottom); } }
		public RectangleF BottomSideHitTestBounds { get { return new RectangleF(BandBounds.Left, BandBounds.Bottom - SideHitTestSize, BandBounds.Width, 2 * SideHitTestSize); } }
		public virtual RectangleF LeftSideHitTestBounds { get { return RectangleF.Empty; } }
		public virtual RectangleF RightSideHitTestBounds { get { return RectangleF.Empty; } }
		public RectangleF[] HitTestBounds {
			get {
				List<RectangleF> bounds = new List<RectangleF>() { BoundsF };
				if(Expanded)
					bounds.Add(BottomSideHitTestBounds);
				if(!LeftSideHitTestBounds.IsEmpty)
					bounds.Add(LeftSideHitTestBounds);
				if(!RightSideHitTestBounds.IsEmpty)
					bounds.Add(RightSideHitTestBounds);
				return bounds.ToArray();
			}
		}
	}
}
