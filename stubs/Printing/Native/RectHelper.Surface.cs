/*
 * Stand-in for the printing layer's rectangle helpers: hit testing with a tolerance.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class RectHelper {
		public static bool RectangleFContains(RectangleF rect, PointF pt, float tolerance) {
			return RectangleF.Inflate(rect, tolerance, tolerance).Contains(pt);
		}
	}
}
