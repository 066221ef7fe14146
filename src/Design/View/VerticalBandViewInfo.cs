/*
 * Lays out a band whose caption sits above its body, both at the full band width, and exposes a
 * resize hit area on one side only.
 */
namespace DevExpress.XtraReports.Design.View {
    using System.ComponentModel.Design;
    using System.Drawing;
    using DevExpress.XtraReports.Design;

    public class VerticalBandViewInfo : BandViewInfo {
        /// <summary>
        /// Only the outer edge can be dragged: the left edge in right-to-left layout, the right
        /// edge otherwise.
        /// </summary>
        public override Rectangle LeftSideHitTestBounds {
            get {
                return RightToLeftLayout ? GetLeftSideHitTestBounds(Bounds) : Rectangle.Empty;
            }
        }
        public override Rectangle RightSideHitTestBounds {
            get {
                return RightToLeftLayout ? Rectangle.Empty : GetRightSideHitTestBounds(Bounds);
            }
        }

        public VerticalBandViewInfo(float bandHeight, float bandWidth, IDesignerHost host, IBandViewPainter painter, BandCaptionPainter captionPainter, VerticalBandCaptionViewInfo captionViewInfo, IBandControlsProvider controlsProvider)
            : base(bandHeight, bandWidth, host, painter, captionPainter, captionViewInfo, controlsProvider) {
        }
        /// <summary>
        /// The body starts below the caption. For example, at y 10 with a 20-high caption it begins
        /// at 30.
        /// </summary>
        public override void Calculate(float x, float y) {
            bandCaptionViewInfo.Calculate(new PointF(x, y), BandWidth);
            BandBoundsF = new RectangleF(x, y + CaptionBounds.Height, BandWidth, BandHeight);
        }
        /// <summary>
        /// Moving the body and the caption by the same offset keeps them aligned without
        /// recalculating either.
        /// </summary>
        internal void ApplyLocationOffset(float x, float y) {
            BandBoundsF = new RectangleF(BandBoundsF.X + x, BandBoundsF.Y + y, BandBoundsF.Width, BandBoundsF.Height);
            bandCaptionViewInfo.ApplyLocationOffset(x, y);
        }
    }
}
