/*
 * The scrolling panel of the report's design view. It paints the bands under their captions with
 * their controls and what the controls' behaviours adorn them with (vertical bands through their
 * own painter), the cross-band lines and boxes, the selection and the drag feedback. Mouse
 * events go to the mouse target of the control under the pointer (of a band near its bottom
 * edge); a drag from an empty band area selects the controls its rectangle touches; drags over the
 * panel go to the handler the IDragDropService gives, and a drop focuses the panel; a left click
 * on a band or control while the toolbox service has a selected item drops that item there and
 * resets the toolbox selection; a band's height changes by the distance its bottom edge is
 * dragged; a left or right press on the empty area selects the report (or the tray component under
 * it); a right click shows the report designer's context menu. A primary selected control whose
 * designer has action lists or verbs gets a smart-tag button beside its mark. A control shows its
 * text, or else the expression bound to its text, in its font at the view's zoom and in its colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design.Adapters;
using DevExpress.XtraReports.Design.MouseTargets;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[ToolboxItem(false)]
	public partial class FramePanel : ScrollableControl {
		readonly ReportFrame frame;
		readonly IDesignerHost host;
		/// <summary>
		/// Set in OnDragEnter from the drag data, used by OnDragOver and OnGiveFeedback, and
		/// cleared in OnDragDrop and OnDragLeave.
		/// </summary>
		IDragHandler dragHandler;
		/// <summary>
		/// The target under the pointer at the press. While a button is held, moves and the release
		/// go to it even when the pointer leaves it.
		/// </summary>
		IMouseTarget mouseDownTarget;
		/// <summary>
		/// The last target that received a move. It gets HandleMouseLeave when another target, or
		/// nothing, comes under the pointer, or when the pointer leaves the panel.
		/// </summary>
		IMouseTarget hoverTarget;
		/// <summary>
		/// The client point where a rubber-band selection began. It is non-null only while that
		/// drag runs; moves then draw the band rectangle instead of reaching targets.
		/// </summary>
		Point? rubberBandStart;
		/// <summary>
		/// Selection items cached for hit-testing and painting. Null means they are rebuilt on next
		/// use; ResetSelectionItems sets it to null.
		/// </summary>
		SelectionItemBase[] selectionItems;
		/// <summary>
		/// Horizontal limits for the selection items of controls inside vertical bands, filled
		/// together with selectionItems.
		/// </summary>
		readonly Dictionary<SelectionItemBase, RectangleF> itemClips = new Dictionary<SelectionItemBase, RectangleF>();
		readonly BandCaptionPainter captionPainter = new BandCaptionPainter();
		/// <summary>
		/// Non-null while a band's bottom edge is being dragged. sizingPoint is the pointer, for
		/// the dotted line, and sizingStartY is the Y of the press that started the drag.
		/// </summary>
		BandViewInfo sizingViewInfo;
		Point sizingPoint;
		int sizingStartY;

		public FramePanel(ReportFrame frame, IDesignerHost host) {
			this.frame = frame;
			this.host = host;
			BackColor = SystemColors.AppWorkspace;
			AutoScroll = true;
			DoubleBuffered = true;
			AllowDrop = true;
		}
		/// <summary>
		/// The band area's vertical span is the union of the first and last band view infos'
		/// bounds. Horizontally it starts at ReportFrame.Indent, moved by the scroll offset, and is
		/// the page width scaled by zoom. AutoScrollPosition.X is negative when scrolled, so
		/// scrolled 100 pixels to the right the area starts at Indent minus 100.
		/// </summary>
		public Rectangle BandBounds {
			get {
				BandViewInfo[] viewInfos = frame.BandViewInfos;
				if(viewInfos.Length == 0)
					return Rectangle.Empty;
				Rectangle bounds = Rectangle.Union(viewInfos[0].Bounds, viewInfos[viewInfos.Length - 1].Bounds);
				XtraReport report = frame.Report;
				return new Rectangle(ReportFrame.Indent + AutoScrollPosition.X, bounds.Y, (int)Math.Round(frame.Zoom.ToScaledPixels(report.PageWidth, report.Dpi)), bounds.Height);
			}
		}
		/// <summary>
		/// A vertical band is hit only inside the page between its margins, the same area its
		/// painting is clipped to. Other bands use their full bounds.
		/// </summary>
		internal RectangleF GetHitBounds(BandViewInfo viewInfo) {
			return viewInfo is VerticalBandViewInfo ? RectangleF.Intersect(viewInfo.BoundsF, GetVerticalBandClipBounds(viewInfo)) : viewInfo.BoundsF;
		}
		public RectangleF ClientToScreen(RectangleF rect) {
			return frame.ClientToScreen(rect);
		}
		ISelectionService SelectionService { get { return host.GetService(typeof(ISelectionService)) as ISelectionService; } }
		CapturePaintService CapturePaintService { get { return host.GetService(typeof(CapturePaintService)) as CapturePaintService; } }
		/// <summary>
		/// Band layout depends on the scroll position, so the frame recomputes it after every
		/// scroll.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se) {
			base.OnScroll(se);
			frame.InvalidateViewInfo();
		}
		protected override void OnMouseWheel(MouseEventArgs e) {
			// A Ctrl+wheel turn is consumed as zoom before the base handler, so it never also
			// scrolls.
			if(HandleMouseWheelZoom(e))
				return;
			base.OnMouseWheel(e);
			frame.InvalidateViewInfo();
		}
		/// <summary>
		/// Hit-testing order decides which target wins. Selection items (marks and smart tags) come
		/// first, then a band's bottom edge, then the control under the point. A selection item of
		/// a control in a vertical band counts only inside its clip's horizontal range.
		/// </summary>
		IMouseTarget GetMouseTarget(Point pt, out BandViewInfo viewInfo) {
			viewInfo = null;
			IMouseTargetService service = host.GetService(typeof(IMouseTargetService)) as IMouseTargetService;
			if(service == null)
				return null;
			BandViewInfo nearest = frame.GetNearestViewInfoByScreenPoint(PointToScreen(pt));
			foreach(SelectionItemBase item in GetSelectionItems()) {
				IMouseTarget itemTarget = item as IMouseTarget;
				if(itemTarget != null && itemTarget.ContainsPoint(pt, nearest) && (!itemClips.TryGetValue(item, out RectangleF clip) || pt.X >= clip.Left && pt.X < clip.Right)) {
					viewInfo = nearest;
					return itemTarget;
				}
			}
			foreach(BandViewInfo info in frame.BandViewInfos) {
				// The edge's hit area is widened by one pixel above and below; a 2-pixel edge
				// becomes 4 pixels tall.
				if(info.Expanded && RectangleF.Inflate(info.BottomSideHitTestBounds, 0, 1).Contains(pt)) {
					viewInfo = info;
					return service.GetMouseTarget(info.Band);
				}
			}
			XRControl control = frame.GetControlByScreenPoint(PointToScreen(pt));
			if(control == null)
				return null;
			viewInfo = frame.GetViewInfoByBand(control.Band);
			return service.GetMouseTarget(control);
		}
		/// <summary>
		/// For a target tied to a control, this is the view info of that control's band. For any
		/// other target, or none, it is the band nearest the point.
		/// </summary>
		BandViewInfo GetViewInfo(IMouseTarget target, Point pt) {
			if(target is MouseTargetBase targetBase)
				return frame.GetViewInfoByBand(targetBase.XRControl.Band);
			return frame.GetNearestViewInfoByScreenPoint(PointToScreen(pt));
		}
		/// <summary>
		/// Items are built once per selection and then reused until ResetSelectionItems. A control
		/// whose band has no view info gets no item, unless it is a cross-band control.
		/// </summary>
		SelectionItemBase[] GetSelectionItems() {
			if(selectionItems != null)
				return selectionItems;
			List<SelectionItemBase> items = new List<SelectionItemBase>();
			itemClips.Clear();
			IMouseTargetService service = host.GetService(typeof(IMouseTargetService)) as IMouseTargetService;
			ISelectionService selectionService = SelectionService;
			if(service != null && selectionService != null)
				foreach(object component in selectionService.GetSelectedComponents()) {
					XRControl control = component as XRControl;
					// This records where this control's items start, so both its smart tag and its
					// selection item get the same vertical-band clip below.
					int first = items.Count;
					SelectionItemBase item = control != null && (control is XRCrossBandControl || frame.GetViewInfoByBand(control.Band) != null) ? service.CreateSelectionItem(control) : null;
					// A smart tag is added only for the primary selection, only when its item is a
					// SelectionItem, and only when its designer has action lists or verbs. It is
					// added before that item, so hit-testing reaches it first and painting draws
					// it first, under the item.
					if(item is SelectionItem && selectionService.PrimarySelection == control && host.GetDesigner(control) is XRControlDesigner designer && (designer.ActionLists.Count > 0 || designer.Verbs.Count > 0))
						items.Add(new ControlSmartTagSelectionItem(control, designer, control.RootReport != null && control.RootReport.RightToLeftLayoutActual));
					if(item != null)
						items.Add(item);
					// The clip covers the page between the report's margins, matching how the
					// vertical band itself is clipped when painted.
					if(!(control is Band) && control != null && frame.GetViewInfoByBand(control.Band) is VerticalBandViewInfo vertical)
						for(int i = first; i < items.Count; i++)
							itemClips[items[i]] = GetVerticalBandClipBounds(vertical);
				}
			return selectionItems = items.ToArray();
		}
		internal void ResetSelectionItems() {
			selectionItems = null;
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			// Focus is taken on every press, so the key commands of this panel apply to what was
			// just clicked.
			Focus();
			BandViewInfo viewInfo;
			mouseDownTarget = GetMouseTarget(e.Location, out viewInfo);
			IToolboxService toolbox = host.GetService(typeof(IToolboxService)) as IToolboxService;
			// A toolbox item is placed only by a left press over a band or control. A press on
			// empty space falls through to selection instead.
			ToolboxItem tool = e.Button == MouseButtons.Left && mouseDownTarget != null ? toolbox?.GetSelectedToolboxItem(host) : null;
			if(tool != null) {
				// The press target is cleared, so the later moves and release of this click go to
				// no target. The toolbox selection is reset before the simulated drag runs through
				// the same drag handlers a real toolbox drop would use.
				mouseDownTarget = null;
				toolbox.SelectedToolboxItemUsed();
				Point screen = PointToScreen(e.Location);
				DragEventArgs args = new DragEventArgs((IDataObject)toolbox.SerializeToolboxItem(tool), 0, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.None);
				OnDragEnter(args);
				OnDragOver(args);
				OnDragDrop(args);
				return;
			}
			// A left or right press on empty space selects the tray component under it, or else
			// the report. Other buttons do nothing.
			if(mouseDownTarget == null) {
				if(e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
					SelectionService?.SetSelectedComponents(new object[] { GetTrayComponent(e.Location) ?? host.RootComponent }, SelectionTypes.Replace);
				return;
			}
			// The press Y is recorded before HandleMouseDown, which may call StartSizing;
			// EndSizing measures the height change from it.
			sizingStartY = e.Y;
			mouseDownTarget.HandleMouseDown(this, new BandMouseEventArgs(e.Button, e.Location, viewInfo));
			// A rubber band starts only when HandleMouseDown did not start sizing, the left button
			// is down, the target is a band, the cursor is the default one, and the press is not
			// on the band's caption.
			if(sizingViewInfo == null && e.Button == MouseButtons.Left && mouseDownTarget is MouseTargetBase target && target.XRControl is Band && XRControlDesignerBase.CursorEquals(Cursors.Default) && !viewInfo.CaptionBounds.Contains(e.Location))
				rubberBandStart = e.Location;
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// Moves are handled in this order: band sizing, then rubber band, then the target.
			if(sizingViewInfo != null) {
				sizingPoint = e.Location;
				Invalidate();
				return;
			}
			if(rubberBandStart != null) {
				Point start = rubberBandStart.Value;
				// The rectangle is normalised, so dragging up or to the left still gives a
				// positive size. From a start of (50, 80) to a pointer at (20, 100), it spans 20
				// to 50 across and 80 to 100 down.
				Rectangle rect = Rectangle.FromLTRB(Math.Min(start.X, e.X), Math.Min(start.Y, e.Y), Math.Max(start.X, e.X), Math.Max(start.Y, e.Y));
				// The bounds are stored in screen coordinates; DrawCapture converts them back to
				// client coordinates to paint them.
				CapturePaintService.DragBounds = RectangleToScreen(rect);
				return;
			}
			BandViewInfo viewInfo;
			// With a button held, moves go to the press target. Otherwise they go to whatever is
			// under the pointer. Either way, the view info is then taken from GetViewInfo.
			IMouseTarget target = e.Button != MouseButtons.None && mouseDownTarget != null ? mouseDownTarget : GetMouseTarget(e.Location, out viewInfo);
			viewInfo = GetViewInfo(target, e.Location);
			if(hoverTarget != null && hoverTarget != target)
				hoverTarget.HandleMouseLeave(this, EventArgs.Empty);
			hoverTarget = target;
			if(target != null)
				target.HandleMouseMove(this, new BandMouseEventArgs(e.Button, e.Location, viewInfo));
			else
				Cursor = Cursors.Default;
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			// The press target is taken and cleared first, so no exit path below leaves a stale
			// target for the next press.
			IMouseTarget target = mouseDownTarget;
			mouseDownTarget = null;
			if(sizingViewInfo != null) {
				EndSizing(e.Location);
				return;
			}
			if(rubberBandStart != null) {
				rubberBandStart = null;
				RectangleF bounds = CapturePaintService.DragBounds;
				CapturePaintService.DragBounds = RectangleF.Empty;
				// An empty rectangle, from a press and release without a move, selects nothing.
				// Otherwise the band's target receives the screen rectangle and its band.
				if(!bounds.IsEmpty)
					target.CommitSelection(bounds, ((MouseTargetBase)target).XRControl);
				return;
			}
			if(target != null)
				target.HandleMouseUp(this, new BandMouseEventArgs(e.Button, e.Location, GetViewInfo(target, e.Location)));
			// The context menu opens at the screen point of the release, after the target has
			// handled the release.
			if(e.Button == MouseButtons.Right) {
				Point point = PointToScreen(e.Location);
				(host.GetDesigner(host.RootComponent) as IReportDesigner)?.OnContextMenu(point.X, point.Y);
			}
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e) {
			base.OnMouseDoubleClick(e);
			BandViewInfo viewInfo;
			IMouseTarget target = GetMouseTarget(e.Location, out viewInfo);
			if(target != null)
				target.HandleDoubleClick(this, new BandMouseEventArgs(e.Button, e.Location, viewInfo));
		}
		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			hoverTarget?.HandleMouseLeave(this, e);
			hoverTarget = null;
		}
		protected override void OnMouseCaptureChanged(EventArgs e) {
			base.OnMouseCaptureChanged(e);
			// If capture is lost while a band edge is dragged, sizing ends without changing the
			// band's height.
			if(sizingViewInfo != null && !Capture)
				CancelSizing();
		}
		/// <summary>
		/// The primary control comes first, then the other selected controls that are not bands and
		/// that the lock service lets change. The result is null if the primary control itself is
		/// locked. Rectangles are relative to the primary control: with the primary at (100, 50),
		/// another control at (130, 70) and the pointer at (110, 60), the other control's rectangle
		/// is at (30, 20) and startOffset is (10, 10).
		/// </summary>
		internal DragDataObject CreateDragDataObject(XRControl primaryControl, Point screenStart) {
			List<XRControl> controls = new List<XRControl>() { primaryControl };
			ISelectionService selectionService = SelectionService;
			if(selectionService != null)
				foreach(object component in selectionService.GetSelectedComponents())
					if(component is XRControl control && !(control is Band) && control != primaryControl && LockService.GetInstance(host).CanChangeComponent(control))
						controls.Add(control);
			if(!LockService.GetInstance(host).CanChangeComponent(primaryControl))
				return null;
			RectangleF primaryBounds = frame.GetControlScreenBounds(primaryControl);
			RectangleF[] rects = new RectangleF[controls.Count];
			for(int i = 0; i < rects.Length; i++) {
				RectangleF bounds = frame.GetControlScreenBounds(controls[i]);
				bounds.Offset(-primaryBounds.X, -primaryBounds.Y);
				rects[i] = bounds;
			}
			PointF startOffset = new PointF(screenStart.X - primaryBounds.X, screenStart.Y - primaryBounds.Y);
			return new DragDataObject(controls.ToArray(), primaryControl, rects, startOffset);
		}
		SplitService SplitService { get { return host.GetService(typeof(SplitService)) as SplitService; } }
		/// <summary>
		/// Capture makes the moves and the release reach this panel even outside it, until
		/// EndSizing or a capture loss ends sizing.
		/// </summary>
		internal void StartSizing(BandViewInfo viewInfo) {
			sizingViewInfo = viewInfo;
			sizingPoint = PointToClient(MousePosition);
			SplitService splitService = SplitService;
			if(splitService != null) {
				splitService.IsRunning = true;
				splitService.IsVerticalSplitting = false;
			}
			Capture = true;
		}
		void CancelSizing() {
			sizingViewInfo = null;
			SplitService splitService = SplitService;
			if(splitService != null)
				splitService.IsRunning = false;
			Invalidate();
		}
		void EndSizing(Point pt) {
			BandViewInfo viewInfo = sizingViewInfo;
			// CancelSizing first clears the sizing state and the dotted line, so a failure below
			// cannot leave sizing running. A release at the press Y changes nothing.
			CancelSizing();
			Capture = false;
			if(pt.Y == sizingStartY)
				return;
			RectangleF bounds = viewInfo.BandBounds;
			// The height changes by the vertical distance dragged and never goes below zero. For
			// example, 100 + (180 - 200) gives 80, and 30 + (100 - 200) gives 0.
			bounds.Height = Math.Max(0, bounds.Height + pt.Y - sizingStartY);
			BoundsAdapterService.GetAdapter(viewInfo.Band, host)?.SetScreenBounds(frame.ClientToScreen(bounds));
			frame.InvalidateViewInfo();
		}
		protected override void OnDragEnter(DragEventArgs drgevent) {
			base.OnDragEnter(drgevent);
			IDragDropService service = host.GetService(typeof(IDragDropService)) as IDragDropService;
			// A handler is chosen once per drag, from the drag data. Without one, the effect None
			// refuses the drag in every later event.
			dragHandler = service?.GetDragHandler(drgevent.Data);
			if(dragHandler != null)
				dragHandler.HandleDragEnter(this, drgevent);
			else
				drgevent.Effect = DragDropEffects.None;
		}
		protected override void OnDragOver(DragEventArgs drgevent) {
			base.OnDragOver(drgevent);
			if(dragHandler != null)
				dragHandler.HandleDragOver(this, drgevent);
			else
				drgevent.Effect = DragDropEffects.None;
		}
		protected override void OnDragDrop(DragEventArgs drgevent) {
			base.OnDragDrop(drgevent);
			// The handler is cleared before the drop is handled, so the next drag starts without
			// it even if the drop throws. The panel then takes focus for its key commands.
			IDragHandler handler = dragHandler;
			dragHandler = null;
			handler?.HandleDragDrop(this, drgevent);
			frame.InvalidateViewInfo();
			Focus();
		}
		protected override void OnDragLeave(EventArgs e) {
			base.OnDragLeave(e);
			IDragHandler handler = dragHandler;
			dragHandler = null;
			handler?.HandleDragLeave(this, e);
		}
		protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent) {
			base.OnGiveFeedback(gfbevent);
			dragHandler?.HandleGiveFeedback(this, gfbevent);
		}
		/// <summary>
		/// Later drawing lies on top. The order is: edit panel, band captions and bodies with their
		/// controls, tray, selection items, cross-band controls, capture feedback, then the sizing
		/// line.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics graphics = e.Graphics;
			ISelectionService selectionService = SelectionService;
			DrawEditPanel(graphics);
			foreach(BandViewInfo viewInfo in frame.BandViewInfos) {
				IDesignFrame designFrame = host.GetDesigner(viewInfo.Band) as IDesignFrame;
				string text = designFrame != null ? designFrame.Text : viewInfo.Band.Name;
				bool selected = selectionService != null && selectionService.GetComponentSelected(viewInfo.Band);
				// The graphics state is saved so a vertical band's clip applies only to its own
				// caption and body.
				GraphicsState state = graphics.Save();
				if(viewInfo is VerticalBandViewInfo)
					graphics.IntersectClip(GetVerticalBandClipBounds(viewInfo));
				using(GraphicsCache cache = new GraphicsCache(graphics))
					captionPainter.Draw(new BandCaptionViewInfo(viewInfo, text, selected, viewInfo.Band.ActualLockedInUserDesigner), cache);
				if(viewInfo is VerticalBandViewInfo && viewInfo.Expanded)
					DrawVerticalBand(graphics, viewInfo.Band);
				graphics.Restore(state);
				// A collapsed band shows only its caption. A vertical band's body was already
				// drawn by DrawVerticalBand above, so it skips the white area and the control
				// drawing.
				if(!viewInfo.Expanded || viewInfo is VerticalBandViewInfo)
					continue;
				Rectangle area = Rectangle.Round(viewInfo.BandBounds);
				graphics.FillRectangle(Brushes.White, area);
				graphics.DrawRectangle(SystemPens.ControlDark, area);
				DrawControls(graphics, viewInfo.Band, viewInfo);
			}
			DrawComponentTray(graphics);
			foreach(SelectionItemBase item in GetSelectionItems()) {
				GraphicsState itemState = graphics.Save();
				if(itemClips.TryGetValue(item, out RectangleF clip))
					graphics.IntersectClip(new RectangleF(clip.X, graphics.ClipBounds.Y, clip.Width, graphics.ClipBounds.Height));
				item.Draw(graphics);
				graphics.Restore(itemState);
			}
			DrawCrossBandControls(graphics);
			DrawCapture(graphics);
			if(sizingViewInfo != null) {
				using(Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
					graphics.DrawLine(pen, 0, sizingPoint.Y, Width, sizingPoint.Y);
			}
		}
		/// <summary>
		/// Controls are drawn recursively. Each control is drawn first, then its children over it,
		/// then its behaviour's adornments over both. An empty Text falls back to the BeforePrint
		/// Text binding's expression, or to null if there is none.
		/// </summary>
		void DrawControls(Graphics graphics, XRControl parent, BandViewInfo viewInfo) {
			foreach(XRControl control in parent.Controls) {
				RectangleF bounds = frame.GetControlClientBounds(control, viewInfo);
				Rectangle rect = Rectangle.Round(bounds);
				BandViewPainter.DrawControl(graphics, control, rect, string.IsNullOrEmpty(control.Text) ? control.ExpressionBindings["BeforePrint", "Text"]?.Expression : control.Text, frame.Zoom.ZoomFactor);
				DrawControls(graphics, control, viewInfo);
				AdornControl(graphics, control, bounds);
			}
		}
		/// <summary>
		/// A cross-band control with empty client bounds is skipped. A box is drawn as a rectangle;
		/// any other control as a line from its start point in its start band to its end point in
		/// its end band.
		/// </summary>
		void DrawCrossBandControls(Graphics graphics) {
			foreach(XRCrossBandControl control in frame.Report.CrossBandControls) {
				RectangleF bounds = frame.GetControlClientBounds(control);
				if(bounds == RectangleF.Empty)
					continue;
				if(control is XRCrossBandBox)
					graphics.DrawRectangle(Pens.Black, Rectangle.Round(bounds));
				else
					graphics.DrawLine(Pens.Black, frame.ControlToClient(control.StartPointF, control.StartBand), frame.ControlToClient(control.EndPointF, control.EndBand));
			}
		}
		/// <summary>
		/// Three kinds of feedback are drawn: the action rectangle in a 2-pixel highlight, each
		/// dragged control's rectangle dotted in black, and the rubber band dotted in the highlight
		/// colour. Only the rubber band is given in screen coordinates, so only it is converted.
		/// </summary>
		void DrawCapture(Graphics graphics) {
			CapturePaintService service = CapturePaintService;
			if(service == null)
				return;
			if(service.ActionInfo != null)
				using(Pen pen = new Pen(SystemColors.Highlight, 2))
					graphics.DrawRectangle(pen, Rectangle.Round(service.ActionInfo.Rect));
			if(service.DragRects != null)
				using(Pen pen = new Pen(Color.Black) { DashStyle = DashStyle.Dot })
					foreach(RectangleF rect in service.DragRects)
						graphics.DrawRectangle(pen, Rectangle.Round(rect));
			if(rubberBandStart != null && !service.DragBounds.IsEmpty)
				using(Pen pen = new Pen(SystemColors.Highlight) { DashStyle = DashStyle.Dot })
					graphics.DrawRectangle(pen, RectangleToClient(Rectangle.Round(service.DragBounds)));
		}
	}
}
