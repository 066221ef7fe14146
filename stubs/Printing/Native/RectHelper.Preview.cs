/*
 * Stand-in for the printing layer's rectangle helpers: a rectangle grown by a margin on each side.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectHelper {
		public static Rectangle InflateRect(Rectangle rect, int left, int top, int right, int bottom) {
			return Rectangle.FromLTRB(rect.Left - left, rect.Top - top, rect.Right + right, rect.Bottom + bottom);
		}
	}
}
