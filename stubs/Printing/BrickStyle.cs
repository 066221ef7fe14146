/*
 * Stand-in for the printing layer's brick style: the font a brick's text takes by default.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public partial class BrickStyle {
		public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 9.75f);
	}
}
