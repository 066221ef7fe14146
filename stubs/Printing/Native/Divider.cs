/*
 * Stand-in for the printing layer's rounding of values to the nearest multiple of a step.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class Divider {
		public static float GetDivisibleValue(float value, float step) {
			return step > 0 ? (float)Math.Round(value / step) * step : value;
		}
		public static PointF GetDivisibleValue(PointF value, SizeF step) {
			return new PointF(GetDivisibleValue(value.X, step.Width), GetDivisibleValue(value.Y, step.Height));
		}
	}
}
