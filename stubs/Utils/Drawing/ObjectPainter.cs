/*
 * Stand-in for the UI-control suite's object painter: paints an object's data through a cache.
 */
namespace DevExpress.Utils.Drawing {
	public abstract partial class ObjectPainter {
		public abstract void DrawObject(ObjectInfoArgs e);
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
