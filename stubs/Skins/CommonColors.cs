/*
 * Stand-in for the UI-control suite's common skin colours: no skin here defines a warning colour,
 * so it comes back empty and callers use their own.
 */
using System.Drawing;

namespace DevExpress.Skins {
	public static partial class CommonColors {
		public static Color GetWarningColor(ISkinProvider provider) {
			return Color.Empty;
		}
	}
}
