/*
 * Stand-in for the UI-control suite's appearance settings: a font and a border colour.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public partial class AppearanceObject {
		Font font;
		public Font Font {
			get { return font ?? SystemFonts.DefaultFont; }
			set { font = value; }
		}
		public Color BorderColor { get; set; }
	}
}
