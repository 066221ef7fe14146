/*
 * Stand-in for the suite's drawing arguments of an element: its bounds.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class ObjectInfoArgs {
		public Rectangle Bounds { get; set; }
	}
}
