/*
 * Stand-in for the UI utilities' mouse arguments that a handler can mark handled.
 */
using System.Windows.Forms;

namespace DevExpress.Utils {
	public partial class DXMouseEventArgs : MouseEventArgs {
		public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) {
		}
		public bool Handled { get; set; }
		public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e) {
			return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
		}
	}
}
