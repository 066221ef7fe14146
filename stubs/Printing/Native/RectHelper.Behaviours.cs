/*
 * Stand-in for the printing layer's rectangle helpers: emptiness within a tolerance.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectHelper {
		public static bool RectangleFIsEmptySize(RectangleF rect, float tolerance) {
			return Math.Abs(rect.Width) < tolerance && Math.Abs(rect.Height) < tolerance;
		}
		public static bool RectangleFIsEmpty(RectangleF rect, float tolerance) {
			return RectangleFIsEmptySize(rect, tolerance) && Math.Abs(rect.X) < tolerance && Math.Abs(rect.Y) < tolerance;
		}
	}
}
