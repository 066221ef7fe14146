/*
 * Stand-in for the suite's DPI scaling helper: scales a pixel value from 96 DPI to the screen's DPI.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public static partial class ScaleUtils {
		static float? dpiScale;
		static float DpiScale {
			get {
				if(dpiScale == null) {
					using(Graphics graphics = Graphics.FromHwnd(System.IntPtr.Zero))
						dpiScale = graphics.DpiX / 96f;
				}
				return dpiScale.Value;
			}
		}
		public static Size ScaleValue(Size value, bool useDpiScale) {
			return new Size(ScaleValue(value.Width, useDpiScale), ScaleValue(value.Height, useDpiScale));
		}
		public static int ScaleValue(int value, bool useDpiScale) {
			return useDpiScale ? (int)System.Math.Round(value * DpiScale) : value;
		}
	}
}
