/*
 * Mark of a selected report control in the design view: a frame with eight sizing grips. Dragging
 * a grip shows the new bounds and, on release, hands them to the control's bounds adapter in one
 * undoable transaction; a grip of a table cell with more cells selected resizes them as a column.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Adapters;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	/// <summary>
	/// fRect holds the control's client bounds. During a drag, activeGrip, the press point and the
	/// previewed rectangle are kept until the mouse is released.
	/// </summary>
	public class SelectionItem : SelectionItemBase, IMouseTarget {
		const int GripSize = 5;
		/// <summary>
		/// Cursors follow the order GetGrips returns grips in: row by row, skipping the centre. So
		/// 0 is top-left, 3 and 4 are the side midpoints and 7 is bottom-right.
		/// </summary>
		static readonly Cursor[] gripCursors = { Cursors.SizeNWSE, Cursors.SizeNS, Cursors.SizeNESW, Cursors.SizeWE, Cursors.SizeWE, Cursors.SizeNESW, Cursors.SizeNS, Cursors.SizeNWSE };
		protected XRControl fControl;
		protected XRControlDesigner fDesigner;
		protected RectangleF fRect;
		protected IBandViewInfoService svcBandViewInfo;
		readonly bool primary;
		/// <summary>
		/// The grip being dragged, or -1 when no drag is under way.
		/// </summary>
		int activeGrip = -1;
		Point mouseDownPoint;
		RectangleF resizeRect;
		public SelectionItem(XRControl ctl, XRControlDesigner designer, bool primary) {
			fControl = ctl;
			fDesigner = designer;
			this.primary = primary;
			svcBandViewInfo = GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
			fRect = svcBandViewInfo.GetControlClientBounds(ctl);
		}
		public bool IsDisposed { get { return fControl.IsDisposed; } }
		object GetService(Type serviceType) {
			return fControl.Site?.GetService(serviceType);
		}
		/// <summary>
		/// Uses the band's view info when the band has one; otherwise it falls back to the
		/// service's default lookup for the control.
		/// </summary>
		protected void UpdateInsideRect(Band band) {
			BandViewInfo viewInfo = band != null ? svcBandViewInfo.GetViewInfoByBand(band) : null;
			fRect = viewInfo != null ? svcBandViewInfo.GetControlClientBounds(fControl, viewInfo) : svcBandViewInfo.GetControlClientBounds(fControl);
		}
		RectangleF[] GetGrips() {
			float[] xs = { fRect.Left, fRect.Left + fRect.Width / 2, fRect.Right };
			float[] ys = { fRect.Top, fRect.Top + fRect.Height / 2, fRect.Bottom };
			RectangleF[] grips = new RectangleF[8];
			int index = 0;
			// Grips sit on the corners and midpoints of fRect. For fRect 10,20,100,40, grip 0 lies
			// at 7.5,17.5 with size 5.
			for(int y = 0; y < 3; y++)
				for(int x = 0; x < 3; x++)
					if(x != 1 || y != 1)
						grips[index++] = new RectangleF(xs[x] - GripSize / 2f, ys[y] - GripSize / 2f, GripSize, GripSize);
			return grips;
		}
		int GetGripIndex(Point pt) {
			// A control the lock service will not let change has no grips to hit, so it shows no
			// sizing cursor and cannot be resized.
			if(!LockService.GetInstance((IDesignerHost)GetService(typeof(IDesignerHost))).CanChangeComponent(fControl))
				return -1;
			RectangleF[] grips = GetGrips();
			for(int i = 0; i < grips.Length; i++)
				if(RectangleF.Inflate(grips[i], 1, 1).Contains(pt))
					return i;
			return -1;
		}
		public virtual bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
			// Only the grips count as part of the mark; a point inside the frame is not contained.
			return GetGripIndex(pt) >= 0;
		}
		public virtual void HandleMouseMove(object sender, BandMouseEventArgs e) {
			// During a drag the new bounds are only previewed through the capture paint service;
			// fRect stays unchanged until release.
			if(activeGrip >= 0) {
				resizeRect = GetResizedRect(e.Location);
				CapturePaintService service = GetService(typeof(CapturePaintService)) as CapturePaintService;
				if(service != null)
					service.DragRects = new[] { resizeRect };
				return;
			}
			int grip = GetGripIndex(e.Location);
			Cursor cursor = grip >= 0 ? gripCursors[grip] : Cursors.Default;
			((Control)sender).Cursor = cursor;
			Cursor.Current = cursor;
		}
		public virtual void HandleMouseDown(object sender, BandMouseEventArgs e) {
			if(e.Button != MouseButtons.Left)
				return;
			// A press off the grips sets -1, so the following moves and release do nothing.
			activeGrip = GetGripIndex(e.Location);
			mouseDownPoint = e.Location;
			resizeRect = fRect;
		}
		public virtual void HandleMouseUp(object sender, BandMouseEventArgs e) {
			if(activeGrip < 0)
				return;
			RectangleF rect = GetResizedRect(e.Location);
			// The drag ends before any early return, and the preview is cleared even when nothing
			// changed.
			activeGrip = -1;
			CapturePaintService service = GetService(typeof(CapturePaintService)) as CapturePaintService;
			if(service != null)
				service.DragRects = null;
			if(rect == fRect)
				return;
			IBoundsAdapter adapter = GetBoundsAdapter();
			IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
			if(adapter == null || host == null)
				return;
			// The adapter receives screen bounds. If it throws, the transaction is cancelled and
			// the exception is rethrown.
			DesignerTransaction transaction = host.CreateTransaction("Resize " + fControl.Site.Name);
			try {
				adapter.SetScreenBounds(svcBandViewInfo.ClientToScreen(rect));
				transaction.Commit();
			} catch {
				transaction.Cancel();
				throw;
			}
		}
		IBoundsAdapter GetBoundsAdapter() {
			ISelectionService selection = GetService(typeof(ISelectionService)) as ISelectionService;
			// For a table cell, this cell comes first, followed by the other selected cells. Any
			// other control gives an empty array and so the default adapter.
			XRControl[] cells = fControl is XRTableCell && selection != null ? new[] { fControl }.Concat(selection.GetSelectedComponents().OfType<XRTableCell>().Where(cell => cell != fControl)).ToArray() : new XRControl[0];
			if(cells.Length > 1)
				return new TableColumnBoundsAdapter(cells, fControl.Site, (Control.ModifierKeys & Keys.Shift) == Keys.Shift);
			return BoundsAdapterService.GetAdapter(fControl, fControl.Site);
		}
		RectangleF GetResizedRect(Point pt) {
			float dx = pt.X - mouseDownPoint.X;
			float dy = pt.Y - mouseDownPoint.Y;
			float left = fRect.Left, top = fRect.Top, right = fRect.Right, bottom = fRect.Bottom;
			// Maps the grip to a column and row. Grips 0-2 are row 0; grip 3 is column 0 and grip
			// 4 is column 2 of row 1; grips 5-7 are row 2. Column or row 1 leaves that axis
			// unchanged.
			int column = activeGrip < 3 ? activeGrip : activeGrip < 5 ? (activeGrip == 3 ? 0 : 2) : activeGrip - 5;
			int row = activeGrip < 3 ? 0 : activeGrip < 5 ? 1 : 2;
			// A moved edge stops one pixel short of the opposite edge. With left 10 and right 110,
			// dragging grip 3 by +150 gives left 109 and width 1.
			if(column == 0)
				left = Math.Min(left + dx, right - 1);
			else if(column == 2)
				right = Math.Max(right + dx, left + 1);
			if(row == 0)
				top = Math.Min(top + dy, bottom - 1);
			else if(row == 2)
				bottom = Math.Max(bottom + dy, top + 1);
			return RectangleF.FromLTRB(left, top, right, bottom);
		}
		public virtual void HandleDoubleClick(object sender, BandMouseEventArgs e) {
		}
		public virtual void HandleMouseLeave(object sender, EventArgs e) {
		}
		public void CommitSelection(RectangleF bounds, IComponent defaultSelection) {
		}
		public override void Draw(Graphics graphics) {
			using(Pen pen = new Pen(SystemColors.Highlight) { DashStyle = DashStyle.Dash })
				graphics.DrawRectangle(pen, Rectangle.Round(fRect));
			foreach(RectangleF grip in GetGrips()) {
				Rectangle rect = Rectangle.Round(grip);
				// The primary selection has white grips with black borders; other selections have
				// highlight-filled grips with white borders.
				graphics.FillRectangle(primary ? Brushes.White : SystemBrushes.Highlight, rect);
				graphics.DrawRectangle(primary ? Pens.Black : Pens.White, rect);
			}
		}
	}
}
