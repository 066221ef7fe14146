/*
 * Stand-in for the UI-control suite's image list: the size its images are shown at.
 */
using System.Drawing;

namespace DevExpress.Utils {
	public partial class UniversalImageCollection {
		public Size ImageSize { get; set; } = new Size(16, 16);
	}
}
