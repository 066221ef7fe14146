/*
 * Stand-in for the chart library's navigation of a chart at design time: the rectangle dragged to
 * zoom into the diagram, in the chart's own pixels, drawn scaled to the designer's zoom.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraCharts.Native {
	public partial class ChartNavigationController {
		public Rectangle DragRectangle { get; set; }
		public void DrawDragRectangle(Graphics graphics, float zoomFactor) {
			if(DragRectangle.IsEmpty)
				return;
			RectangleF rect = new RectangleF(DragRectangle.X * zoomFactor, DragRectangle.Y * zoomFactor, DragRectangle.Width * zoomFactor, DragRectangle.Height * zoomFactor);
			using(Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
				graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
		}
	}
}
