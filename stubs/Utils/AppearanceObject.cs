/*
 * Stand-in for the UI suite's appearance of a painted element: its fore and back colours.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public partial class AppearanceObject {
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
	}
}
