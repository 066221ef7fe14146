/*
 * Paint helper for ruler sections. It supplies the text and mark brushes, fills a section's
 * background from ruler view info, and draws a section's slider for a given horizontal or vertical
 * orientation.
 */
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.Utils.Drawing;
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public interface IRulerSectionPaintHelper {
		Brush TextBrush { get; }
		Brush MarkBrush { get; }
		void FillSectionBackground(RulerViewInfo e, GraphicsCache cache, RulerSection section);
		void DrawSlider(GraphicsCache cache, VRulerSection section, RulerOrientation orientation);
	}
}
