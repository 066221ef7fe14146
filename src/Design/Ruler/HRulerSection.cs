/*
 * Draws the horizontal section of the report designer ruler. Its bounds span the section length
 * and the ruler's client height, and ticks and numbers sit on the vertical center of those bounds.
 * DrawMarking passes the section width and left edge to DrawMarkingCore. That method splits the
 * drawing at the margin: it draws forward from the margin to the far edge and backward to the near
 * edge, using the right margin instead of the left when the layout is right-to-left.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting.Native;
using System;
using System.Drawing;
namespace DevExpress.XtraReports.Design.Ruler {
	public class HRulerSection : RulerSection {
		public new HRuler Ruler { get { return (HRuler)base.Ruler; } }
		public override int ViewInfoIndex { get { return 0; } }
		public HRulerSection(int workPlaceLength)
			: base(workPlaceLength) {
		}
		protected internal override void UpdateBounds(Point pos) {
			base.fMarkingBounds = new Rectangle(pos.X, pos.Y, base.fLength, Ruler.ClientBounds.Height);
		}
		protected override void DrawMarking(RulerViewInfo e, IGraphicsCache cache, Brush textBrush, Brush markBrush) {
			DrawMarkingCore(e, cache, e.SectionBounds.Width, e.SectionBounds.Left, textBrush, markBrush);
		}
		protected override int GetClientCenter(Rectangle bounds) {
			return RectHelper.CenterOf(bounds).Y;
		}
		protected override void DrawDot(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush) {
			// A dot is 1 pixel wide and 2 high, centered on clientCenter; a separator is 6 pixels
			// high.
			cache.FillRectangle(markBrush, new Rectangle(offset, clientCenter - 1, 1, 2));
		}
		protected override void DrawSeparator(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush) {
			cache.FillRectangle(markBrush, new Rectangle(offset, clientCenter - 3, 1, 6));
		}
		protected override void DrawValue(IGraphicsCache cache, int clientCenter, int offset, int sign, Brush textBrush) {
			Size textSize = cache.CalcTextSize(sign.ToString(), fFont, StringFormat.GenericDefault, Int32.MaxValue).ToSize();
			// Centers the number on the tick offset; Width / 2 is integer division, so odd widths
			// round down.
			int x = Convert.ToInt32(offset - textSize.Width / 2);
			int y = clientCenter - Convert.ToInt32(textSize.Height / 2);
			DrawStringCore(cache, fFont, x, y, textSize, sign.ToString(), textBrush);
		}
		protected override void DrawMarkingCore(RulerViewInfo e, IGraphicsCache cache, int maxVal, int offset, Brush textBrush, Brush markBrush) {
			if(Ruler.RightToLeftLayout) {
				int margin = Ruler.RightMargin;
				// RightMargin counts from the right edge; with maxVal 800 and margin 50 the origin
				// is offset+750, drawing 50 forward and 750 backward.
				base.DrawMarkingCore(e, cache, margin, offset + (maxVal - margin), textBrush, markBrush);
				base.DrawMarkingCore(e, cache, -(maxVal - margin), offset + (maxVal - margin), textBrush, markBrush);
			} else {
				int margin = Ruler.LeftMargin;
				// With maxVal 800 and LeftMargin 50 the origin is offset+50, drawing 750 forward
				// and then 50 backward.
				base.DrawMarkingCore(e, cache, maxVal - margin, offset + margin, textBrush, markBrush);
				base.DrawMarkingCore(e, cache, -margin, offset + margin, textBrush, markBrush);
			}
		}
	}
}
