/*
 * Stand-in for the suite's drawing cache interface: lines drawn with a pen.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial interface IGraphicsCache {
		void DrawLine(Pen pen, PointF pt1, PointF pt2);
	}
}
