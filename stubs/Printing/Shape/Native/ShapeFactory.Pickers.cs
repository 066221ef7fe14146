/*
 * Stand-in for the printing library's shape factory: sample pictures of its shapes, one per id in
 * the order of ShapeNamesIds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace DevExpress.XtraPrinting.Shape.Native {
	public static partial class ShapeFactory {
		public static Size SampleImageSize { get { return new Size(24, 24); } }
		public static IEnumerable<Image> GetSampleImages(Size size) {
			return ShapeNamesIds.Select(id => (Image)CreateSampleImage(id, size)).ToList();
		}
		static Bitmap CreateSampleImage(ShapeId id, Size size) {
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using(Graphics graphics = Graphics.FromImage(bitmap)) {
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				RectangleF r = new RectangleF(2, 2, size.Width - 5, size.Height - 5);
				PointF c = new PointF(r.X + r.Width / 2, r.Y + r.Height / 2);
				Pen pen = Pens.Black;
				switch(id) {
					case ShapeId.Rectangle:
						graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
						break;
					case ShapeId.Ellipse:
						graphics.DrawEllipse(pen, r);
						break;
					case ShapeId.Line:
						graphics.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
						break;
					case ShapeId.Arrow:
						graphics.DrawPolygon(pen, new[] { new PointF(r.Left, c.Y - r.Height / 6), new PointF(c.X, c.Y - r.Height / 6), new PointF(c.X, r.Top), new PointF(r.Right, c.Y), new PointF(c.X, r.Bottom), new PointF(c.X, c.Y + r.Height / 6), new PointF(r.Left, c.Y + r.Height / 6) });
						break;
					case ShapeId.Polygon:
						graphics.DrawPolygon(pen, GetStarPoints(c, r.Width / 2, r.Width / 2, 5, 1));
						break;
					case ShapeId.Star:
						graphics.DrawPolygon(pen, GetStarPoints(c, r.Width / 2, r.Width / 5, 5, 2));
						break;
					case ShapeId.Cross:
						float t = r.Width / 6;
						graphics.DrawPolygon(pen, new[] { new PointF(c.X - t, r.Top), new PointF(c.X + t, r.Top), new PointF(c.X + t, c.Y - t), new PointF(r.Right, c.Y - t), new PointF(r.Right, c.Y + t), new PointF(c.X + t, c.Y + t), new PointF(c.X + t, r.Bottom), new PointF(c.X - t, r.Bottom), new PointF(c.X - t, c.Y + t), new PointF(r.Left, c.Y + t), new PointF(r.Left, c.Y - t), new PointF(c.X - t, c.Y - t) });
						break;
					case ShapeId.Bracket:
						graphics.DrawLines(pen, new[] { new PointF(c.X + r.Width / 4, r.Top), new PointF(c.X - r.Width / 4, r.Top), new PointF(c.X - r.Width / 4, r.Bottom), new PointF(c.X + r.Width / 4, r.Bottom) });
						break;
					case ShapeId.Brace:
						graphics.DrawBezier(pen, c.X + r.Width / 4, r.Top, c.X - r.Width / 4, r.Top, c.X + r.Width / 4, c.Y, c.X - r.Width / 4, c.Y);
						graphics.DrawBezier(pen, c.X - r.Width / 4, c.Y, c.X + r.Width / 4, c.Y, c.X - r.Width / 4, r.Bottom, c.X + r.Width / 4, r.Bottom);
						break;
				}
			}
			return bitmap;
		}
		static PointF[] GetStarPoints(PointF center, float outer, float inner, int count, int step) {
			int pointCount = step == 1 ? count : count * 2;
			PointF[] points = new PointF[pointCount];
			for(int i = 0; i < pointCount; i++) {
				double angle = -Math.PI / 2 + i * 2 * Math.PI / pointCount;
				float radius = step == 1 || i % 2 == 0 ? outer : inner;
				points[i] = new PointF(center.X + (float)(radius * Math.Cos(angle)), center.Y + (float)(radius * Math.Sin(angle)));
			}
			return points;
		}
	}
}
