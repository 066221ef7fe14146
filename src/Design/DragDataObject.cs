/*
 * Carries what a drag of report controls needs: the dragged controls with their rectangles, the
 * primary one, and the pointer's offset from where the drag started.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design {
	public class DragDataObject {
		XRControl[] controls;
		RectangleF[] controlRects;
		PointF startOffset;
		XRControl primaryControl;
		public XRControl PrimaryControl { get { return primaryControl; } }
		public XRControl[] Controls { get { return controls; } }
		public RectangleF[] ControlRects { get { return controlRects; } }
		public DragDataObject(XRControl[] controls, XRControl primaryControl, RectangleF[] controlRects, PointF startOffset) {
			this.primaryControl = primaryControl;
			this.controls = controls; this.controlRects = controlRects; this.startOffset = startOffset;
		}
		public virtual PointF SubtractStartOffset(PointF point) {
			// Example: point (100, 50) with start offset (10, 5) gives (90, 45).
			return new PointF(point.X - startOffset.X, point.Y - startOffset.Y);
		}
		public bool ControlsContainRotatable(IDesignerHost host) {
			// Stops at the first rotatable control; an empty array yields false.
			foreach(XRControl control in controls)
				if(XRControlDesigner.IsControlRotatable(control, host))
					return true;
			return false;
		}
	}
}
