/*
 * Stand-in for the suite's mouse button helpers: the right button.
 */
using System.Windows.Forms;

namespace DevExpress.Utils {
	public static partial class MouseButtonsExtensions {
		public static bool IsRight(this MouseButtons buttons) {
			return (buttons & MouseButtons.Right) == MouseButtons.Right;
		}
	}
}
