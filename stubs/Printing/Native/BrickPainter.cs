/*
 * Stand-in for the printing library's brick painter: draws a check box glyph of a style and state,
 * or a given custom glyph image, into a rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting.Native {
	public partial class BrickPainter {
		public void DrawGlyph(GlyphStyle style, CheckBoxState state, Image customGlyph, ImageGraphics graphics, Rectangle bounds) {
			Graphics g = graphics.Graphics;
			if(customGlyph != null) {
				g.DrawImage(customGlyph, bounds);
				return;
			}
			Rectangle box = new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
			bool round = style == GlyphStyle.Circle || style == GlyphStyle.Toggle;
			using(GraphicsPath path = new GraphicsPath()) {
				if(round)
					path.AddEllipse(box);
				else
					path.AddRectangle(box);
				g.FillPath(Brushes.White, path);
				g.DrawPath(Pens.Black, path);
			}
			Rectangle mark = Rectangle.Inflate(box, -box.Width / 4, -box.Height / 4);
			if(state == CheckBoxState.Indeterminate)
				g.FillRectangle(Brushes.Gray, mark);
			else if(state == CheckBoxState.Checked) {
				if(round || style == GlyphStyle.Square)
					g.FillRectangle(Brushes.Black, mark);
				else
					g.DrawLines(Pens.Black, new Point[] { new Point(mark.Left, mark.Top + mark.Height / 2), new Point(mark.Left + mark.Width / 3, mark.Bottom), new Point(mark.Right, mark.Top) });
			}
		}
	}
}
