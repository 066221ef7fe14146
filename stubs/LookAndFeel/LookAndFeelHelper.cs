/*
 * Stand-in for the UI suite's look-and-feel helper: the colour a look and feel gives a system
 * colour. The stand-in draws no skins, so every look and feel keeps the system colour.
 */
using System.Drawing;

namespace DevExpress.LookAndFeel {
	public static partial class LookAndFeelHelper {
		public static Color GetSystemColor(UserLookAndFeel lookAndFeel, Color color) {
			return color;
		}
	}
}
