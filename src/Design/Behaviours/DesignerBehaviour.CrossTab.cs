/*
 * Behaviour of a control's designer: draws over the control within its client bounds on the design
 * surface, clipped to them when asked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraReports.Design.Behaviours {
	public partial class DesignerBehaviour {
		protected void DrawInClientBounds(Graphics graph, bool clip, Action<RectangleF> draw) {
			RectangleF bounds = BandViewSvc.GetControlClientBounds(XRControl);
			GraphicsState state = graph.Save();
			try {
				if(clip)
					graph.SetClip(bounds, CombineMode.Intersect);
				draw(bounds);
			} finally {
				graph.Restore(state);
			}
		}
	}
}
