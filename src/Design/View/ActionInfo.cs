/*
 * What a drop at a position would do, as the design view shows it: the rectangle it highlights.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public class ActionInfo {
		public ActionInfo(RectangleF rect) {
			Rect = rect;
		}
		public RectangleF Rect { get; }
	}
}
