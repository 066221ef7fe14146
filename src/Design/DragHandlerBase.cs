/*
 * Base of the handlers of a drag over the design view: the designer's services a handler uses,
 * the drop feedback drawn in the view, the drop point of a dragged control in a band, and sizes
 * snapped to the report's grid.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// By default, enter and over do nothing, drop and leave clear the feedback, and the standard
	/// cursors are used; derived handlers override what they need.
	/// </summary>
	public abstract class DragHandlerBase : IDragHandler {
		protected DragHandlerBase(IDesignerHost host) {
			Host = host;
		}
		protected IDesignerHost Host { get; }
		/// <summary>
		/// Null when the root is not an XtraReport, and SnapToGrid then reads false.
		/// </summary>
		protected XtraReport RootReport { get { return Host.RootComponent as XtraReport; } }
		protected IBandViewInfoService BandViewSvc { get { return Host.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService; } }
		/// <summary>
		/// The services below are looked up on each access and may be null; MenuCommandService is
		/// also null when the registered service does not implement IMenuCommandServiceEx.
		/// </summary>
		protected ZoomService ZoomService { get { return ZoomService.GetInstance(Host); } }
		protected ReportDesignerBase ReportDesigner { get { return Host.GetDesigner(Host.RootComponent) as ReportDesignerBase; } }
		protected IMenuCommandServiceEx MenuCommandService { get { return Host.GetService(typeof(IMenuCommandService)) as IMenuCommandServiceEx; } }
		protected bool SnapToGrid { get { return RootReport != null && (RootReport.SnappingMode & SnappingMode.SnapToGrid) != 0; } }
		/// <summary>
		/// Each dimension takes Divider's grid-divisible value but never less than one grid step,
		/// so a tiny control still gets a full cell. It needs RootReport to be non-null.
		/// </summary>
		protected SizeF GetSnappedToGridSize(SizeF size) {
			SizeF grid = RootReport.GridSizeF;
			return new SizeF(Math.Max(grid.Width, Divider.GetDivisibleValue(size.Width, grid.Width)), Math.Max(grid.Height, Divider.GetDivisibleValue(size.Height, grid.Height)));
		}
		/// <summary>
		/// Converts the control's size, measured at its own DPI, to on-screen pixels at the current
		/// zoom.
		/// </summary>
		protected SizeF GetControlScreenSize(XRControl control) {
			return ZoomService.ToScaledPixels(control.SizeF, control.Dpi);
		}
		CapturePaintService CapturePaintSvc { get { return Host.GetService(typeof(CapturePaintService)) as CapturePaintService; } }
		public virtual void HandleDragEnter(object sender, DragEventArgs e) {
		}
		public virtual void HandleDragOver(object sender, DragEventArgs e) {
		}
		public virtual void HandleDragDrop(object sender, DragEventArgs e) {
			ResetUI(false);
		}
		public virtual void HandleDragLeave(object sender, EventArgs e) {
			ResetUI(false);
		}
		public virtual void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e) {
			e.UseDefaultCursors = true;
		}
		/// <summary>
		/// Also sets the effect to None, so the cursor shows that the drop is refused.
		/// </summary>
		protected void ResetUI(DragEventArgs e) {
			e.Effect = DragDropEffects.None;
			ResetUI(false);
		}
		/// <summary>
		/// With keepActionInfo true, only the drag rectangles are cleared and the action info stays
		/// drawn. Without the capture paint service there is nothing to clear.
		/// </summary>
		protected void ResetUI(bool keepActionInfo) {
			CapturePaintService service = CapturePaintSvc;
			if(service == null)
				return;
			if(!keepActionInfo)
				service.ActionInfo = null;
			service.DragRects = null;
		}
		protected void DrawActionInfo(ActionInfo actionInfo) {
			CapturePaintService service = CapturePaintSvc;
			if(service != null)
				service.ActionInfo = actionInfo;
		}
		/// <summary>
		/// The controlRects are offsets from the drop point; each is shifted by the band point's
		/// screen location and converted to view client coordinates. For example, a rect at (5,0)
		/// with the point at screen (100,40) becomes (105,40) before conversion. A missing service,
		/// target or rects leaves the previous feedback as it is.
		/// </summary>
		protected void HandleDragOverCore(DragEventArgs e, XRControl target, XRControl primaryControl, XRControl[] controls, RectangleF[] controlRects) {
			CapturePaintService service = CapturePaintSvc;
			if(service == null || target == null || controlRects == null || controlRects.Length == 0)
				return;
			Band band = target.Band;
			PointF location = EvalBandPoint(e, band);
			// When snapping is allowed, the point snaps within the band, taking the primary
			// control and the dragged controls into account.
			if(Snapping.SnappingHelper.IsSnappingAllowed)
				location = BandViewSvc.SnapBandPoint(location, band, primaryControl, controls);
			PointF screenLocation = BandViewSvc.ControlViewToScreen(location, band);
			RectangleF[] rects = Array.ConvertAll(controlRects, rect => BandViewSvc.ScreenToClient(new RectangleF(rect.X + screenLocation.X, rect.Y + screenLocation.Y, rect.Width, rect.Height)));
			service.DragRects = rects;
		}
		/// <summary>
		/// Maps the mouse's screen position into the band's control-view coordinates; derived
		/// handlers can override this to compute another point.
		/// </summary>
		protected virtual PointF EvalBandPoint(DragEventArgs e, Band band) {
			return BandViewSvc.ScreenToControlView(new PointF(e.X, e.Y), band);
		}
	}
}
