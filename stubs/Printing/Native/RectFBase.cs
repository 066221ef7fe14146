/*
 * Stand-in for the printing layer's float rectangle helpers: centring one rectangle in another.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectFBase {
		public static RectangleF Center(RectangleF rect, RectangleF bounds) {
			return new RectangleF(bounds.Left + (bounds.Width - rect.Width) / 2, bounds.Top + (bounds.Height - rect.Height) / 2, rect.Width, rect.Height);
		}
	}
}
