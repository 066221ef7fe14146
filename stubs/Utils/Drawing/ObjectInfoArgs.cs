/*
 * Stand-in for the UI-control suite's data of painting an object: its bounds and the cache it is
 * painted through.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class ObjectInfoArgs {
		public Rectangle Bounds { get; set; }
		public GraphicsCache Cache { get; set; }
	}
}
