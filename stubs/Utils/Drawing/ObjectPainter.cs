/*
 * Stand-in for the UI-control suite's object painter: paints an object's data through a cache and
 * gives the bounds an object takes around a client rectangle.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class ObjectPainter {
		public virtual void DrawObject(ObjectInfoArgs e) {
		}
		public virtual Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e) {
			return e.Bounds;
		}
		public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs e) {
			GraphicsCache oldCache = e.Cache;
			e.Cache = cache;
			try {
				painter.DrawObject(e);
			} finally {
				e.Cache = oldCache;
			}
		}
	}
}
