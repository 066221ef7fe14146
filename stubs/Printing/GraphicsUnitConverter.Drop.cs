/*
 * Stand-in for the printing library's conversion of float sizes between resolutions.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public static partial class GraphicsUnitConverter {
		public static SizeF Convert(SizeF value, float fromDpi, float toDpi) {
			return new SizeF(value.Width * toDpi / fromDpi, value.Height * toDpi / fromDpi);
		}
		public static float Convert(float value, float fromDpi, float toDpi) {
			return value * toDpi / fromDpi;
		}
	}
}
