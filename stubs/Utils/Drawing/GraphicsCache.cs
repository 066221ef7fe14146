/*
 * Stand-in for the suite's drawing cache: draws straight on the graphics it wraps, keeping one
 * solid brush a colour until it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class GraphicsCache : IGraphicsCache, IDisposable {
		readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();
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
		public Brush GetSolidBrush(Color color) {
			Brush brush;
			if(!brushes.TryGetValue(color, out brush))
				brushes.Add(color, brush = new SolidBrush(color));
			return brush;
		}
		public void FillRectangle(Brush brush, RectangleF rect) {
			Graphics.FillRectangle(brush, rect);
		}
		public void FillRectangle(Color color, RectangleF rect) {
			Graphics.FillRectangle(GetSolidBrush(color), rect);
		}
		public void DrawLine(float x1, float y1, float x2, float y2, Color color, int width) {
			using(Pen pen = new Pen(color, width))
				Graphics.DrawLine(pen, x1, y1, x2, y2);
		}
		public void FillPolygon(PointF[] points, Color color) {
			Graphics.FillPolygon(GetSolidBrush(color), points);
		}
		public void DrawImage(Image image, RectangleF bounds) {
			Graphics.DrawImage(image, bounds);
		}
		public void Dispose() {
			foreach(Brush brush in brushes.Values)
				brush.Dispose();
			brushes.Clear();
		}
	}
}
