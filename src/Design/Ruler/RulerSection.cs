/*
 * Base of a ruler's sections: a marked stretch of the ruler with ticks every eighth of an inch, a
 * longer one every half inch and the inch number at each inch, counted from a zero point in both
 * directions.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraReports.Design.Ruler {
	public abstract class RulerSection {
		protected Rectangle fMarkingBounds;
		protected int fLength;
		protected static readonly Font fFont = new Font(FontFamily.GenericSansSerif, 7f);
		protected RulerSection(int workPlaceLength) {
			fLength = workPlaceLength;
		}
		public RulerBase Ruler { get; internal set; }
		public abstract int ViewInfoIndex { get; }
		public Rectangle MarkingBounds { get { return fMarkingBounds; } }
		public int Length {
			get { return fLength; }
			set { fLength = value; }
		}
		protected internal abstract void UpdateBounds(Point pos);
		internal void Draw(RulerViewInfo e, IGraphicsCache cache) {
			DrawMarking(e, cache, Brushes.Black, Brushes.DimGray);
		}
		protected abstract void DrawMarking(RulerViewInfo e, IGraphicsCache cache, Brush textBrush, Brush markBrush);
		protected abstract int GetClientCenter(Rectangle bounds);
		protected abstract void DrawDot(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush);
		protected abstract void DrawSeparator(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush);
		protected abstract void DrawValue(IGraphicsCache cache, int clientCenter, int offset, int sign, Brush textBrush);
		protected virtual void DrawMarkingCore(RulerViewInfo e, IGraphicsCache cache, int maxVal, int offset, Brush textBrush, Brush markBrush) {
			// Ticks are an eighth of an inch apart. A step of 0 or less returns early, since i *
			// step would then never pass the limit and the loop would not end.
			float step = Ruler.PixelsPerInch / 8f;
			if(step <= 0)
				return;
			// The sign of maxVal picks which side of offset the ticks go to; its size is how far
			// they reach.
			int direction = maxVal < 0 ? -1 : 1;
			int clientCenter = GetClientCenter(e.SectionBounds);
			for(int i = 1; i * step <= Math.Abs(maxVal); i++) {
				int position = offset + direction * (int)Math.Round(i * step);
				// For example, with 96 pixels per inch the step is 12: i = 4 draws a separator at
				// offset ± 48, i = 8 draws the number 1 at ± 96, and other values of i draw dots.
				// Each position is rounded on its own, so rounding errors don't add up.
				if(i % 8 == 0)
					DrawValue(cache, clientCenter, position, i / 8, textBrush);
				else if(i % 4 == 0)
					DrawSeparator(cache, clientCenter, position, markBrush);
				else
					DrawDot(cache, clientCenter, position, markBrush);
			}
		}
		/// <summary>
		/// Draws text inside a box of the given size with its top-left corner at (x, y).
		/// </summary>
		protected void DrawStringCore(IGraphicsCache cache, Font font, int x, int y, Size size, string text, Brush brush) {
			cache.DrawString(text, font, brush, new Rectangle(new Point(x, y), size), StringFormat.GenericDefault);
		}
	}
}
