/*
 * Stand-in for the suite's painter of a drawn element: the bounds an element takes around a client
 * rectangle.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class ObjectPainter {
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e) {
			return e.Bounds;
		}
	}
}
