/*
 * Stand-in for the UI suite's scaling to the screen's DPI: a value at 96 DPI scaled to the primary
 * screen's DPI.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils {
	public static partial class ScaleUtils {
		public static int ScaleValue(int value, bool isSkinElement) {
			using(Graphics graphics = Graphics.FromHwnd(IntPtr.Zero))
				return (int)Math.Round(value * graphics.DpiX / 96f);
		}
	}
}
