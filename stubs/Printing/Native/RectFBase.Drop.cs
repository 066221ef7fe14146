/*
 * Stand-in for the printing layer's float rectangle helpers: a rectangle moved by an offset.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectFBase {
		public static RectangleF Offset(RectangleF rect, float dx, float dy) {
			rect.Offset(dx, dy);
			return rect;
		}
	}
}
