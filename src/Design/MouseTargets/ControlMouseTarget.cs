/*
 * Mouse target of a report control: dragging the pressed control past the system's drag size
 * starts a drag of the selected controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
	public class ControlMouseTarget : MouseTargetBase {
		/// <summary>
		/// Press point of the left button. It is null when no left press is pending, so a move
		/// without one never starts a drag.
		/// </summary>
		Point? mouseDownPoint;
		public ControlMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
			base.HandleMouseDown(sender, e);
			mouseDownPoint = e.Button == MouseButtons.Left ? e.Location : (Point?)null;
		}
		public override void HandleMouseUp(object sender, BandMouseEventArgs e) {
			base.HandleMouseUp(sender, e);
			mouseDownPoint = null;
		}
		public override void HandleMouseMove(object sender, BandMouseEventArgs e) {
			base.HandleMouseMove(sender, e);
			if(mouseDownPoint == null || e.Button != MouseButtons.Left)
				return;
			Point start = mouseDownPoint.Value;
			Size dragSize = SystemInformation.DragSize;
			// A drag begins only once the pointer leaves a box of half the system drag size around
			// the press point: with a 4 by 4 drag size it may move 2 pixels either way first.
			if(Math.Abs(e.X - start.X) <= dragSize.Width / 2 && Math.Abs(e.Y - start.Y) <= dragSize.Height / 2)
				return;
			// Cleared before the drag so that one press starts at most one drag.
			mouseDownPoint = null;
			// The sender must be the frame panel. The press point is converted to screen
			// coordinates for the drag data.
			FramePanel view = (FramePanel)sender;
			DragDataObject data = view.CreateDragDataObject(XRControl, view.PointToScreen(start));
			if(data != null)
				view.DoDragDrop(new DataObject(data), DragDropEffects.Copy | DragDropEffects.Move);
		}
	}
}
