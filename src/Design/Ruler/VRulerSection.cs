/*
 * Section of the vertical ruler beside one band: it spans the band's height, counted from the
 * band's top.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraReports.Design.Ruler {
	/// <summary>
	/// Each section remembers the index of its band's view info, which the ruler sets when it
	/// builds its sections.
	/// </summary>
	public class VRulerSection : RulerSection {
		readonly int viewInfoIndex;
		public VRulerSection(int workPlaceLength, int viewInfoIndex) : base(workPlaceLength) {
			this.viewInfoIndex = viewInfoIndex;
		}
		public override int ViewInfoIndex { get { return viewInfoIndex; } }
		protected internal override void UpdateBounds(Point pos) {
			// The section spans the ruler's full client width and runs downward from pos for its
			// length.
			fMarkingBounds = new Rectangle(pos.X, pos.Y, Ruler.ClientBounds.Width, fLength);
		}
		protected override void DrawMarking(RulerViewInfo e, IGraphicsCache cache, Brush textBrush, Brush markBrush) {
			DrawMarkingCore(e, cache, e.SectionBounds.Height, e.SectionBounds.Top, textBrush, markBrush);
		}
		/// <summary>
		/// Horizontal middle of the section, where marks and numbers are centred: Left 0 and Width
		/// 20 give 10.
		/// </summary>
		protected override int GetClientCenter(Rectangle bounds) {
			return bounds.Left + bounds.Width / 2;
		}
		protected override void DrawDot(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush) {
			// A dot is 2 px wide and one row high, starting at center-1. A separator is 6 px wide,
			// starting at center-3.
			cache.FillRectangle(markBrush, new Rectangle(clientCenter - 1, offset, 2, 1));
		}
		protected override void DrawSeparator(IGraphicsCache cache, int clientCenter, int offset, Brush markBrush) {
			cache.FillRectangle(markBrush, new Rectangle(clientCenter - 3, offset, 6, 1));
		}
		protected override void DrawValue(IGraphicsCache cache, int clientCenter, int offset, int sign, Brush textBrush) {
			// The number is centred on the mark in both axes: a 14 by 10 text at center 10 and
			// offset 50 is drawn at 3, 45.
			Size textSize = cache.CalcTextSize(sign.ToString(), fFont, StringFormat.GenericDefault, Int32.MaxValue).ToSize();
			DrawStringCore(cache, fFont, clientCenter - textSize.Width / 2, offset - textSize.Height / 2, textSize, sign.ToString(), textBrush);
		}
	}
}
