/*
 * Layout of one band in the design view, in the view's client pixels: the caption strip above the
 * band with its expand button and text, the band's own area (empty when the band is collapsed),
 * and the edges where the pointer sizes the band.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
	/// <summary>
	/// Builds a band's layout in one of two ways: from fixed caption and band rectangles, or from a
	/// vertical band's caption layout, which then supplies the caption. The button and text
	/// rectangles are derived from the caption on every read, so moving the caption moves them too.
	/// Subclasses set the band area through BandBoundsF and Calculate, and may supply left and
	/// right sizing edges. HitTestBounds gathers the whole area with whichever edges apply.
	/// </summary>
	public class BandViewInfo {
		const float ButtonSize = 11;
		/// <summary>
		/// Half the thickness of a sizing edge. Each edge strip reaches this far to both sides of
		/// the band's border, so it is twice this thick.
		/// </summary>
		const float SideHitTestSize = 2;
		readonly RectangleF captionBounds;
		protected readonly VerticalBandCaptionViewInfo bandCaptionViewInfo;
		public BandViewInfo(Band band, RectangleF captionBounds, RectangleF bandBounds) {
			Band = band;
			this.captionBounds = captionBounds;
			BandBounds = bandBounds;
		}
		public BandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, IBandViewPainter painter, BandCaptionPainter captionPainter, VerticalBandCaptionViewInfo captionViewInfo, IBandControlsProvider controlsProvider) {
			Band = captionViewInfo.Band;
			BandHeight = bandHeight;
			BandWidth = bandWidth;
			bandCaptionViewInfo = captionViewInfo;
		}
		public Band Band { get; }
		public float BandHeight { get; }
		public float BandWidth { get; }
		/// <summary>
		/// When a vertical band's caption layout is present, it takes precedence over the stored
		/// rectangle. Its Calculate and ApplyLocationOffset therefore move the caption, the button
		/// and the text together.
		/// </summary>
		public RectangleF CaptionBounds { get { return bandCaptionViewInfo != null ? bandCaptionViewInfo.Bounds : captionBounds; } }
		public RectangleF BandBounds { get; private set; }
		public RectangleF BandBoundsF { get { return BandBounds; } protected set { BandBounds = value; } }
		public bool RightToLeftLayout { get { return false; } }
		public RectangleF BoundsF { get { return RectangleF.Union(CaptionBounds, BandBounds); } }
		public Rectangle Bounds { get { return Rectangle.Round(BoundsF); } }
		public Rectangle BoundsWithChildren { get { return Bounds; } }
		public bool Expanded { get { return Band.Expanded; } }
		/// <summary>
		/// For a caption at Y 100 that is 21 high, the button's Y is 100 + (21 - 11) / 2 = 105. The
		/// button sits 4 pixels in from the caption's left edge.
		/// </summary>
		public RectangleF ButtonBounds { get { return new RectangleF(CaptionBounds.X + 4, CaptionBounds.Y + (CaptionBounds.Height - ButtonSize) / 2, ButtonSize, ButtonSize); } }
		public RectangleF TextBounds { get { return RectangleF.FromLTRB(ButtonBounds.Right + 4, CaptionBounds.Top, CaptionBounds.Right, CaptionBounds.Bottom); } }
		/// <summary>
		/// For a band bottom at 200, the strip runs from 198 to 202 across the band's width.
		/// </summary>
		public RectangleF BottomSideHitTestBounds { get { return new RectangleF(BandBounds.Left, BandBounds.Bottom - SideHitTestSize, BandBounds.Width, 2 * SideHitTestSize); } }
		public virtual Rectangle LeftSideHitTestBounds { get { return Rectangle.Empty; } }
		public virtual Rectangle RightSideHitTestBounds { get { return Rectangle.Empty; } }
		protected Rectangle GetLeftSideHitTestBounds(Rectangle bounds) {
			return new Rectangle(bounds.Left - (int)SideHitTestSize, bounds.Top, 2 * (int)SideHitTestSize, bounds.Height);
		}
		protected Rectangle GetRightSideHitTestBounds(Rectangle bounds) {
			return new Rectangle(bounds.Right - (int)SideHitTestSize, bounds.Top, 2 * (int)SideHitTestSize, bounds.Height);
		}
		public virtual void Calculate(float x, float y) {
		}
		public RectangleF[] HitTestBounds {
			get {
				List<RectangleF> bounds = new List<RectangleF>() { BoundsF };
				// A collapsed band gets no bottom edge to drag.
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
