/*
 * Base of the design view's rulers: a strip beside the report that paints its sections, measured
 * in inches at the view's zoom.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraReports.Design.Ruler {
	[ToolboxItem(false)]
	public abstract class RulerBase : Control {
		/// <summary>
		/// The thickness of a ruler in pixels; the horizontal ruler uses it as its height.
		/// </summary>
		internal const int RulerSize = 20;
		protected RulerBase(ReportFrame frame) {
			Frame = frame;
			Sections = new RulerSectionCollection(this);
			// Double buffering avoids flicker when the ruler repaints.
			DoubleBuffered = true;
			BackColor = SystemColors.Control;
		}
		protected ReportFrame Frame { get; }
		public RulerSectionCollection Sections { get; }
		public Rectangle ClientBounds { get { return ClientRectangle; } }
		public bool RightToLeftLayout { get; set; }
		/// <summary>
		/// One inch, as 100 hundredths of an inch, scaled to screen pixels at the frame's zoom.
		/// Sections derive their tick spacing from it.
		/// </summary>
		internal float PixelsPerInch { get { return Frame.Zoom.ToScaledPixels(100f, XtraPrinting.GraphicsDpi.HundredthsOfAnInch); } }
		protected virtual void FillSectionBackground(Graphics graphics, RulerSection section) {
			graphics.FillRectangle(Brushes.White, section.MarkingBounds);
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			using(GraphicsCache cache = new GraphicsCache(e.Graphics)) {
				// Each section's background is filled before its marking, so the ticks are drawn
				// on top.
				foreach(RulerSection section in Sections) {
					FillSectionBackground(e.Graphics, section);
					section.Draw(new RulerViewInfo(this) { Bounds = ClientRectangle, SectionBounds = section.MarkingBounds }, cache);
				}
			}
		}
	}
}
