/*
 * Stand-in for the chart library's navigation of a chart at design time, its mouse part: a left
 * drag with Shift held stretches the zoom rectangle from the pressed point (points in the chart's
 * own pixels); releasing the button ends the drag and the rectangle goes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraCharts.Native {
	public partial class ChartNavigationController {
		Point? dragStart;
		public bool IsDragging { get { return dragStart != null; } }
		public bool OnMouseDown(MouseButtons button, Point point, Keys modifiers) {
			if(button != MouseButtons.Left || (modifiers & Keys.Shift) != Keys.Shift)
				return false;
			dragStart = point;
			DragRectangle = Rectangle.Empty;
			return true;
		}
		public bool OnMouseMove(Point point) {
			if(dragStart == null)
				return false;
			Point start = dragStart.Value;
			DragRectangle = Rectangle.FromLTRB(Math.Min(start.X, point.X), Math.Min(start.Y, point.Y), Math.Max(start.X, point.X), Math.Max(start.Y, point.Y));
			return true;
		}
		public bool OnMouseUp() {
			if(dragStart == null)
				return false;
			dragStart = null;
			DragRectangle = Rectangle.Empty;
			return true;
		}
	}
}
