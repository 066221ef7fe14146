/*
 * The ruler beside the report: one section beside each expanded band, as tall as the band.
 * Dragging a section's bottom edge changes the band's height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Splitting;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design.Ruler {
	/// <summary>
	/// Sections are rebuilt by SetSections. Each section keeps the index of its band in the
	/// view-info array, and the mouse handlers use that index to find the band to resize.
	/// </summary>
	public class VRuler : RulerBase {
		/// <summary>
		/// Distance in pixels above or below a section's bottom edge that still counts as a hit on
		/// that edge.
		/// </summary>
		const int HitDistance = 3;
		public VRuler(ReportFrame frame) : base(frame) {
			Width = RulerSize;
		}
		public Rectangle GetMarkingBounds(int index) {
			RulerSection section = Sections.GetBySectionIndex(index);
			return section != null ? section.MarkingBounds : Rectangle.Empty;
		}
		/// <summary>
		/// Sets the section's length, then recomputes its bounds from its current top-left corner,
		/// so the section grows or shrinks downward. A null section is ignored.
		/// </summary>
		public void SetSectionHeight(RulerSection section, int height) {
			if(section == null)
				return;
			section.Length = height;
			section.UpdateBounds(section.MarkingBounds.Location);
		}
		internal void SetSections(BandViewInfo[] viewInfos, int top) {
			Sections.Clear();
			for(int i = 0; i < viewInfos.Length; i++) {
				// Collapsed bands get no section, but i still counts them, so a section's index
				// follows the view-info array rather than the order of sections.
				if(!viewInfos[i].Expanded)
					continue;
				RectangleF bounds = viewInfos[i].BandBounds;
				VRulerSection section = new VRulerSection((int)Math.Round(bounds.Height), i);
				Sections.Add(section);
				// The band's top is rounded and added to top: with top 20 and a band top of 55.6,
				// the section starts at 76.
				section.UpdateBounds(new Point(0, top + (int)Math.Round(bounds.Top)));
			}
		}
		/// <summary>
		/// Returns the view-info index of the first section whose bottom lies within HitDistance of
		/// y, else -1. A bottom at 120 matches y from 117 to 123.
		/// </summary>
		int GetSectionIndexAt(int y) {
			foreach(RulerSection section in Sections)
				if(Math.Abs(y - section.MarkingBounds.Bottom) <= HitDistance)
					return section.ViewInfoIndex;
			return -1;
		}
		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			SplitService splitService = Frame.SplitService;
			// The cursor is left alone while a split runs, so a drag keeps its own cursor.
			if(splitService == null || !splitService.IsRunning)
				Cursor = GetSectionIndexAt(e.Y) >= 0 ? Cursors.SizeNS : Cursors.Default;
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			SplitService splitService = Frame.SplitService;
			int index = e.Button == MouseButtons.Left ? GetSectionIndexAt(e.Y) : -1;
			if(splitService == null || index < 0)
				return;
			// index comes from GetSectionIndexAt, so it is a position in the array given to
			// SetSections. Only a band the lock service lets change is dragged, and
			// IsVerticalSplitting is set to false.
			BandViewInfo viewInfo = Frame.BandViewInfos[index];
			if(LockService.GetInstance(Frame.Host).CanChangeComponent(viewInfo.Band))
				splitService.Start(new BandLogic(Frame, Frame.Zoom, viewInfo), this, false);
		}
	}
}
