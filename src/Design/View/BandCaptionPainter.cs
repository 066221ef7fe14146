/*
 * Paints a band caption from the view info passed to Draw, drawing background, borders, an
 * expand/collapse triangle, an optional image and the text in that order. Each layer is drawn over
 * the previous one. The view info is kept in a field for the length of the call so the helper
 * methods can read it, so one painter serves many captions one after another.
 */
namespace DevExpress.XtraReports.Design.View {
    using System;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraPrinting;
    using System.Drawing;
    using DevExpress.XtraPrinting.Native;

    public class BandCaptionPainter {
        BandCaptionViewInfo viewInfo;
        BorderSide Borders { get { return viewInfo.Borders; } }
        #region Draw
        public void Draw(BandCaptionViewInfo viewInfo, GraphicsCache cache) {
            this.viewInfo = viewInfo;
            DrawBackground(cache);
            DrawBorder(cache);
            DrawButton(cache);
            DrawImage(cache);
            DrawText(cache);
        }
        void DrawBackground(IGraphicsCache cache) {
            cache.FillRectangle(GetBackgroundBrush(cache), viewInfo.Bounds);
        }
        /// <summary>
        /// A locked caption is always light gray, whatever its selection state.
        /// </summary>
        Brush GetBackgroundBrush(IGraphicsCache cache) {
            if(viewInfo.Locked) {
                return Brushes.LightGray;
            }
            return cache.GetSolidBrush(GetBackgrColor(viewInfo.Selected));
        }
        static Color GetBackgrColor(bool selected) {
            if(!selected) {
                return BandColors.CaptionBackColor;
            } else {
                return BandColors.CaptionSelectBackColor;
            }
        }
        /// <summary>
        /// Left, right and bottom borders are one-pixel strips inside the bounds, while the top is
        /// a line along the top edge. Top and bottom follow the view info's flags rather than the
        /// Borders value.
        /// </summary>
        protected virtual void DrawBorder(GraphicsCache cache) {
            if(Borders.HasFlag(BorderSide.Left))
                cache.FillRectangle(BandColors.BorderColor, new RectangleF(viewInfo.Bounds.Left, viewInfo.Bounds.Y, 1, viewInfo.Bounds.Height));
            if(Borders.HasFlag(BorderSide.Right))
                cache.FillRectangle(BandColors.BorderColor, new RectangleF(viewInfo.Bounds.Right - 1, viewInfo.Bounds.Y, 1, viewInfo.Bounds.Height));
            if(viewInfo.HasTopBorder)
                cache.DrawLine(viewInfo.Bounds.Left, viewInfo.Bounds.Top, viewInfo.Bounds.Right, viewInfo.Bounds.Top, BandColors.BorderColor, 1);
            if(viewInfo.HasBottomBorder)
                cache.FillRectangle(BandColors.BorderColor, new RectangleF(viewInfo.Bounds.X, viewInfo.Bounds.Bottom - 1, viewInfo.Bounds.Width, 1));
        }
        void DrawButton(GraphicsCache cache) {
            // An 11 by 11 box, scaled for DPI, is centred in ButtonBounds and shrunk by the indent
            // on every side, so unscaled it leaves a 7 by 7 area for the triangle.
            Size size = ScaleUtils.ScaleValue(new Size(11, 11), false);
            int indent = ScaleUtils.ScaleValue(2, false);
            RectangleF buttonSize = RectFBase.Center(new RectangleF(Point.Empty, size), viewInfo.ButtonBounds);
            buttonSize.Inflate(-indent, -indent);
            // The nesting level is clamped to 0..2 and fades the triangle: levels 0, 1 and 2 give
            // alpha 255, 204 and 153.
            int indexLevel = Math.Min(Math.Max(viewInfo.Level, 0), 2);
            int alpha = 255 - (indexLevel * 255) / (5);
            PointF[] points;
            // When expanded the triangle points down. When collapsed it points toward the reading
            // direction: left in right-to-left layout, right otherwise.
            if(viewInfo.Expanded)
                points = new PointF[] { new PointF(buttonSize.Left, buttonSize.Top), new PointF(buttonSize.Right, buttonSize.Top), new PointF(buttonSize.Left + (buttonSize.Width / 2f), buttonSize.Bottom - (indent * 0.5f)) };
            else {
                if(viewInfo.RightToLeft)
                    points = new PointF[] { new PointF(buttonSize.Right, buttonSize.Top), new PointF(buttonSize.Right, buttonSize.Bottom), new PointF(buttonSize.Left + (indent * 0.5f), buttonSize.Top + (buttonSize.Width / 2f)) };
                else
                    points = new PointF[] { new PointF(buttonSize.Left, buttonSize.Top), new PointF(buttonSize.Left, buttonSize.Bottom), new PointF(buttonSize.Right - (indent * 0.5f), buttonSize.Top + (buttonSize.Width / 2f)) };
            }
            // Smoothing and pixel offset are restored in finally, so later drawing on the same
            // Graphics is unaffected even if the fill fails.
            var smoothingMode = cache.Graphics.SmoothingMode;
            var pixelOffsetMode = cache.Graphics.PixelOffsetMode;
            try {
                cache.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                cache.Graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                cache.FillPolygon(points, Color.FromArgb(alpha, 117, 117, 117));
            } finally {
                cache.Graphics.SmoothingMode = smoothingMode;
                cache.Graphics.PixelOffsetMode = pixelOffsetMode;
            }
        }
        void DrawText(GraphicsCache cache) {
            // Empty text bounds leave no room for text, so nothing is drawn.
            if(!viewInfo.TextBounds.IsEmpty) {
                Brush brushText = cache.GetSolidBrush(Color.FromArgb(117, 117, 117));
                cache.Graphics.DrawString(viewInfo.Text, BandCaptionViewInfo.Font, brushText, viewInfo.TextBounds, BandCaptionViewInfo.StringFormat);
            }
        }
        void DrawImage(GraphicsCache cache) {
            if(viewInfo.Image != null) {
                // The image is drawn only when it fits wholly inside the caption, at a location
                // rounded to whole pixels.
                if(viewInfo.Bounds.Contains(viewInfo.ImageBounds)) {
                    RectangleF imageBounds = viewInfo.ImageBounds;
                    imageBounds.Location = Point.Round(imageBounds.Location);
                    cache.DrawImage(viewInfo.Image, imageBounds);
                }
            }
        }
        #endregion
    }
}
