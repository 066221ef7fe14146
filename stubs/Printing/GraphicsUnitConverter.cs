/*
 * Stand-in for the printing library's conversion of sizes between resolutions (dots per inch).
 */
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting {
	public static partial class GraphicsUnitConverter {
		public static int Convert(int value, float fromDpi, float toDpi) {
			return (int)Math.Round(value * toDpi / fromDpi);
		}
		public static Size Convert(Size value, float fromDpi, float toDpi) {
			return new Size(Convert(value.Width, fromDpi, toDpi), Convert(value.Height, fromDpi, toDpi));
		}
		public static Margins Convert(Margins value, float fromDpi, float toDpi) {
			return new Margins(Convert(value.Left, fromDpi, toDpi), Convert(value.Right, fromDpi, toDpi), Convert(value.Top, fromDpi, toDpi), Convert(value.Bottom, fromDpi, toDpi));
		}
	}
}
