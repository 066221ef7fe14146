/*
 * Stand-in for the suite's mouse button helpers.
 */
using System.Windows.Forms;

namespace DevExpress.Utils {
	public static partial class MouseButtonsExtensions {
		public static bool IsLeft(this MouseButtons buttons) {
			return (buttons & MouseButtons.Left) == MouseButtons.Left;
		}
	}
}
