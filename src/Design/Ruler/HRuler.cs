/*
 * The ruler above the report: one section as wide as the page, with the page margins shaded.
 * Dragging a margin's edge changes that margin, dragging the page's right edge changes the page
 * width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Splitting;

namespace DevExpress.XtraReports.Design.Ruler {
	public class HRuler : RulerBase {
		/// <summary>
		/// Pixels on either side of an edge within which the mouse grabs it.
		/// </summary>
		const int HitDistance = 3;
		readonly HRulerSection section;
		public HRuler(ReportFrame frame) : base(frame) {
			Height = RulerSize;
			section = new HRulerSection(0);
			Sections.Add(section);
		}
		public int LeftMargin { get; set; }
		public int RightMargin { get; set; }
		public RulerState State { get; set; }
		internal void SetSection(int left, int length) {
			section.Length = length;
			section.UpdateBounds(new Point(left, 0));
		}
		public void SetClientLength(int length) {
			SetSection(section.MarkingBounds.Left, length);
		}
		/// <summary>
		/// X becomes an offset from the section's left edge and is clamped so the margins never
		/// overlap or go negative. With Length 800, RightMargin 100 and x 750, LeftMargin becomes
		/// 700; with LeftMargin 100 and x 650, RightMargin becomes 150.
		/// </summary>
		public void ResizeSelectedMargin(int splitX, Rectangle bandScreenBounds) {
			int x = PointToClient(new Point(splitX, 0)).X - section.MarkingBounds.Left;
			if(State == RulerState.LeftMarginChanged)
				LeftMargin = Math.Max(0, Math.Min(x, section.Length - RightMargin));
			else if(State == RulerState.RightMarginChanged)
				RightMargin = Math.Max(0, Math.Min(section.Length - x, section.Length - LeftMargin));
		}
		protected override void FillSectionBackground(Graphics graphics, RulerSection section) {
			Rectangle bounds = section.MarkingBounds;
			graphics.FillRectangle(Brushes.LightGray, bounds);
			// The area between the margins is painted white over the gray, leaving the margins
			// shaded.
			graphics.FillRectangle(Brushes.White, Rectangle.FromLTRB(bounds.Left + LeftMargin, bounds.Top, bounds.Right - RightMargin, bounds.Bottom));
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			SplitService splitService = Frame.SplitService;
			// The cursor is set only while no split is running, so it isn't changed during a drag.
			if(splitService == null || !splitService.IsRunning)
				Cursor = GetLogic(e.X) != null ? Cursors.SizeWE : Cursors.Default;
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			SplitService splitService = Frame.SplitService;
			LogicBase logic = e.Button == MouseButtons.Left ? GetLogic(e.X) : null;
			if(splitService != null && logic != null)
				splitService.Start(logic, this, true);
		}
		LogicBase GetLogic(int x) {
			// No edge can be grabbed while the report can't be changed.
			if(!LockService.GetInstance(Frame.Host).CanChangeComponent(Frame.Report))
				return null;
			Rectangle bounds = section.MarkingBounds;
			// The edges are checked in this order, so when RightMargin is 0, a grab at the page's
			// right edge goes to the right margin rather than the page width.
			if(Math.Abs(x - (bounds.Left + LeftMargin)) <= HitDistance)
				return new LeftMarginLogic(Frame, Frame.Zoom);
			if(Math.Abs(x - (bounds.Right - RightMargin)) <= HitDistance)
				return new RightMarginLogic(Frame, Frame.Zoom);
			if(Math.Abs(x - bounds.Right) <= HitDistance)
				return new PageWidthLogic(Frame, Frame.Zoom);
			return null;
		}
	}
}
