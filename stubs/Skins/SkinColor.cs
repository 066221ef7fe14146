/*
 * Stand-in for the UI-control suite's colours of a skin element: its fill and its text colour.
 */
using System.Drawing;

namespace DevExpress.Skins {
	public partial class SkinColor {
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
	}
}
