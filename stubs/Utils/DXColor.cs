/*
 * Stand-in for the UI suite's colour helpers: laying a translucent colour over an opaque one.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public static partial class DXColor {
		public static Color Blend(Color color, Color background) {
			int alpha = color.A;
			return Color.FromArgb(Mix(color.R, background.R, alpha), Mix(color.G, background.G, alpha), Mix(color.B, background.B, alpha));
		}
		static int Mix(int value, int background, int alpha) {
			return (value * alpha + background * (255 - alpha)) / 255;
		}
	}
}
