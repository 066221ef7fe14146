/*
 * Stand-in for the UI-control suite's DPI scaling helpers.
 */
using System;

namespace DevExpress.Utils {
	public static partial class ScaleUtils {
		public static int DeScaleHorizontal(int value, float scaleFactor) {
			return scaleFactor == 0 ? value : (int)Math.Round(value / scaleFactor);
		}
	}
}
