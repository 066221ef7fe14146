/*
 * Stand-in for the suite's drawing cache: draws straight on the graphics it wraps.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class GraphicsCache : IGraphicsCache, IDisposable {
		public GraphicsCache(Graphics graphics) {
			Graphics = graphics;
		}
		public Graphics Graphics { get; }
		public void FillRectangle(Brush brush, Rectangle rect) {
			Graphics.FillRectangle(brush, rect);
		}
		public SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth) {
			return Graphics.MeasureString(text, font, maxWidth, format);
		}
		public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) {
			Graphics.DrawString(text, font, brush, bounds, format);
		}
		public void Dispose() {
		}
	}
}
