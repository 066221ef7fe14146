/*
 * What the design view paints over the report while the mouse is captured by a drag: the drag
 * bounds on the screen, the highlighted drop target and the outlines of the dragged controls.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design {
	public class CapturePaintService {
		public static RectangleF GetDragBounds(IServiceProvider servProvider) {
			CapturePaintService service = servProvider.GetService(typeof(CapturePaintService)) as CapturePaintService;
			return service != null ? service.DragBounds : RectangleF.Empty;
		}
		RectangleF dragBounds;
		ActionInfo actionInfo;
		RectangleF[] dragRects;
		public event EventHandler Changed;
		public RectangleF DragBounds {
			get { return dragBounds; }
			set { dragBounds = value; OnChanged(); }
		}
		public bool IsRunning { get { return !dragBounds.IsEmpty || dragRects != null; } }
		public PointF StartPos { get { return dragBounds.Location; } }
		public ActionInfo ActionInfo {
			get { return actionInfo; }
			set { actionInfo = value; OnChanged(); }
		}
		public RectangleF[] DragRects {
			get { return dragRects; }
			set { dragRects = value; OnChanged(); }
		}
		void OnChanged() {
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
