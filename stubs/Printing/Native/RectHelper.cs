/*
 * Stand-in for the printing layer's rectangle helpers.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectHelper {
		public static RectangleF OffsetRectF(RectangleF rect, PointF offset) {
			rect.Offset(offset);
			return rect;
		}
	}
}
