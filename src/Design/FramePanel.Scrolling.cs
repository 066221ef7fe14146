/*
 * Repaints a part of the scrolling panel given in client pixels.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		public void Invalidate(RectangleF rect) {
			base.Invalidate(Rectangle.Ceiling(rect));
		}
	}
}
