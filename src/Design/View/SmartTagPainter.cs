/*
 * Paints the smart-tag button as a filled square with a chevron arrow and an optional one-pixel
 * border. DrawObject picks normal or hot-tracked brushes from the view info's state, draws through
 * DrawCore and DrawTriangle, then disposes the brushes. The brushes sit in instance fields between
 * creation and disposal, so a painter draws one button at a time. Subclasses supply the six
 * colors; the Office 2003 variant also keeps the current view info for its back color and border
 * choice.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraReports.Design.View {
    public abstract class SmartTagPainter {	    
        /// <summary>
        /// Created anew in each DrawObject call by one of the Create*Brushes methods and disposed
        /// in its finally block.
        /// </summary>
        Brush backgrBrush;
        Brush foreBrush;
        Brush borderBrush;

	    protected abstract Color BorderColor { get; }
        protected abstract Color BorderColorHotTracked { get; }
        protected abstract Color BackColor { get; }
        protected abstract Color BackColorHotTracked { get; }
        protected abstract Color ForeColor { get; }
        protected abstract Color ForeColorHotTracked { get; }
        /// <summary>
        /// Reference width: at 11 the arrow margins are 3 and 2 pixels, and wider buttons scale
        /// them by Width / ItemWidth, rounded down.
        /// </summary>
        protected internal virtual float ItemWidth { get { return 11f; } }
        protected virtual bool CanDrawBorder { get { return true; } }

        public virtual void DrawObject(SmartTagViewInfo viewInfo, GraphicsCache cache) {
            // Rounds away from zero so fills and border land on whole pixels, e.g. an X of 2.5
            // becomes 3.
            RectangleF rect = Round(viewInfo.SmartTagRect);		
            bool rightToLeft = viewInfo.RightToLeft;
            // Cleared first so that if creating a brush throws, the finally block does not dispose
            // the previous call's brushes again.
            backgrBrush = null; foreBrush = null; borderBrush = null;
            try {
                // HotTracked is tested before Pressed, so with both flags set this branch wins; it
                // passes directedForward false, reversing the arrow, while pressed keeps the
                // normal direction with hot-tracked colors.
                if (((viewInfo.SmartTagState & SmartTagState.HotTracked)) > 0) {
                    CreateHotTrackedBrushes();
                    DrawCore(cache, rect, rightToLeft, false);
                }
                else if ((viewInfo.SmartTagState & SmartTagState.Pressed) > 0) {
                    CreateHotTrackedBrushes();
                    DrawCore(cache, rect, rightToLeft, true);
                }
                else {
                    CreateNormalBrushes();
                    DrawCore(cache, rect, rightToLeft, true);
                }
                if (CanDrawBorder) DevExpress.XtraReports.Design.ControlPaintHelperCore.DrawRectangle(cache, borderBrush, 1f, rect); 
            }
            finally {
                if (backgrBrush != null) backgrBrush.Dispose();
                if (foreBrush != null) foreBrush.Dispose();
                if (borderBrush != null) borderBrush.Dispose();
            }
        }
        static RectangleF Round(RectangleF rect) {
            return new RectangleF((float)Math.Round(rect.X, MidpointRounding.AwayFromZero), 
                (float)Math.Round(rect.Y, MidpointRounding.AwayFromZero), 
                (float)Math.Round(rect.Width, MidpointRounding.AwayFromZero), 
                (float)Math.Round(rect.Height, MidpointRounding.AwayFromZero));
        }
        /// <summary>
        /// The XOR mirrors the arrow for right-to-left: left-to-right, normal and pressed point
        /// right and hot-tracked points left; right-to-left swaps both.
        /// </summary>
        void DrawCore(GraphicsCache cache, RectangleF rect, bool rightToLeft, bool directedForward) {
            cache.FillRectangle(backgrBrush, rect);
            DrawTriangle(cache, rect, foreBrush, (rightToLeft ^ directedForward));
        }
        void DrawTriangle(GraphicsCache cache, RectangleF rect, Brush foreBrush, bool directedToRight) {
            // For an 11x11 button at the origin, k is 1, margins are 3 and 2, the inset rect is
            // (3,3,5,5), and a right-pointing arrow starts at X 4 with width 2.
            float k = rect.Width / ItemWidth;						       
            float sign = directedToRight ? 1 : -1,
                startMargin = (float)Math.Floor(3 * k), endMargin = (float)Math.Floor(2 * k);
            rect.Inflate(-startMargin, -startMargin);
            rect.X = directedToRight ? rect.X + 1 : rect.Right - 1 - endMargin;
            rect.Width = endMargin;
            // Each pass draws the rect's top and bottom rows, then steps one pixel toward the tip
            // and down while shrinking by two: heights 5, 3, 1 give rows 3 and 7, 4 and 6, then 5.
            while (rect.Height > 0.5) {
                FillRectangle(cache, rect, 1, foreBrush);
                rect.Offset(sign, 1);
                rect.Height -= 2;
            }
        }
        /// <summary>
        /// When the height equals delta, both strips cover the same row.
        /// </summary>
        static void FillRectangle(GraphicsCache cache, RectangleF rect, float delta, Brush foreBrush) {			
            RectangleF lineRect = rect;
            lineRect.Height = delta;
            cache.FillRectangle(foreBrush, lineRect);
            lineRect.Y = rect.Bottom - delta;
            cache.FillRectangle(foreBrush, lineRect);
        }
        protected virtual void CreateHotTrackedBrushes() {
            backgrBrush = new SolidBrush(BackColorHotTracked);
            foreBrush = new SolidBrush(ForeColorHotTracked);
            borderBrush = new SolidBrush(BorderColorHotTracked);
        }	
        protected virtual void CreateNormalBrushes() {			
            backgrBrush = new SolidBrush(BackColor);
            foreBrush = new SolidBrush(ForeColor);
            borderBrush = new SolidBrush(BorderColor);
        }
    }

    public class SmartTagPainterFlat : SmartTagPainter {
        protected override Color BorderColor { get { return Color.Black; } }
        protected override Color BorderColorHotTracked { get { return Color.Black; } }
        protected override Color BackColor { get { return Color.White; } }
        protected override Color BackColorHotTracked { get { return Color.FromArgb(215, 226, 244); } }
        protected override Color ForeColor { get { return Color.Black; } }
        protected override Color ForeColorHotTracked { get { return Color.Black; } }
    }

    public class SmartTagPainterOffice2003 : SmartTagPainterFlat {
        SmartTagViewInfo viewInfo;

        /// <summary>
        /// Stored before the base call because the BackColor and CanDrawBorder overrides read it
        /// while brushes are created.
        /// </summary>
        public override void DrawObject(SmartTagViewInfo viewInfo, GraphicsCache cache) {
            this.viewInfo = viewInfo;
            base.DrawObject(viewInfo, cache);
        }
        /// <summary>
        /// Only the normal back color changes; hot-tracked colors still come from the flat painter.
        /// </summary>
        protected override Color BackColor {
            get { return viewInfo.IsWinControlItem ? Office2003PaintHelper.Colors.SmartTagBackColor : base.BackColor; }
        }
        protected override bool CanDrawBorder {
            get { return !viewInfo.IsWinControlItem; }
        }
    }
 
    public class SmartTagPainterSkin : SmartTagPainter {
	    SkinElement SkinSmartTag { get; set; }

        /// <summary>
        /// The skin element is resolved once; the color getters look up its named properties
        /// whenever brushes are created.
        /// </summary>
        public SmartTagPainterSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel) {
            Skin skin = ReportsSkins.GetSkin(lookAndFeel);
            SkinSmartTag = skin[ReportsSkins.SkinSmartTag];
		}
        protected override Color BorderColor { get { return GetColorByName("BorderColor"); } }
        protected override Color BorderColorHotTracked { get { return GetColorByName("BorderColorHotTracked"); } }
        protected override Color BackColor { get { return GetColorByName("BackColor"); } }
        protected override Color BackColorHotTracked { get { return GetColorByName("BackColorHotTracked"); } }
        protected override Color ForeColor { get { return GetColorByName("ForeColor"); } }
        protected override Color ForeColorHotTracked { get { return GetColorByName("ForeColorHotTracked"); } }
        Color GetColorByName(string colorName) {
            return SkinSmartTag.Properties.GetColor(colorName);
        }
    }
}
