/*
 * Stand-in for the suite's drawing cache: lines drawn with a pen, and a clip set and restored.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class GraphicsCache {
		public void DrawLine(Pen pen, PointF pt1, PointF pt2) {
			Graphics.DrawLine(pen, pt1, pt2);
		}
		public GraphicsClipState SaveAndSetClip(RectangleF clip, bool intersect) {
			GraphicsClipState state = new GraphicsClipState(Graphics.Clip);
			if(intersect)
				Graphics.IntersectClip(clip);
			else
				Graphics.SetClip(clip);
			return state;
		}
		public void RestoreClipRelease(GraphicsClipState state) {
			Graphics.Clip = state.Clip;
			state.Clip.Dispose();
		}
	}
}
