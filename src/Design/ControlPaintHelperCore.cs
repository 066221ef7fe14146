/*
 * Drawing helpers of the design view: the frame of a rectangle filled as four strips of the given
 * width inside its edges.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraReports.Design {
	public static class ControlPaintHelperCore {
		public static void DrawRectangle(IGraphicsCache cache, Brush brush, float width, RectangleF rect) {
			cache.FillRectangle(brush, new RectangleF(rect.X, rect.Y, rect.Width, width));
			cache.FillRectangle(brush, new RectangleF(rect.X, rect.Bottom - width, rect.Width, width));
			cache.FillRectangle(brush, new RectangleF(rect.X, rect.Y, width, rect.Height));
			cache.FillRectangle(brush, new RectangleF(rect.Right - width, rect.Y, width, rect.Height));
		}
	}
}
