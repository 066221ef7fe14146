/*
 * Stand-in for the utilities' DPI scaling helpers.
 */
namespace DevExpress.Utils {
	public static partial class ScaleUtils {
		public static int DeScaleHorizontal(int value, float scaleFactor) {
			return scaleFactor == 0 ? value : (int)(value / scaleFactor);
		}
	}
}
