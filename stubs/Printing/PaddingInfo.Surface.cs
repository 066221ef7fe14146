/*
 * Stand-in for the printing library's paddings: a rectangle shrunk by them, converted to the
 * rectangle's resolution.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public partial struct PaddingInfo {
		public RectangleF Deflate(RectangleF rect, float dpi) {
			if(Dpi <= 0)
				return rect;
			float k = dpi / Dpi;
			return RectangleF.FromLTRB(rect.Left + Left * k, rect.Top + Top * k, rect.Right - Right * k, rect.Bottom - Bottom * k);
		}
	}
}
