/*
 * Stand-in for the printing layer's rectangle helpers: the centre of a rectangle.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectHelper {
		public static Point CenterOf(Rectangle rect) {
			return new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
		}
	}
}
