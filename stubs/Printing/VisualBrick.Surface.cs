/*
 * Stand-in for the printing layer's visual brick: the control it prints, the bricks inside it, its
 * paddings, and the pen styles of its borders.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraPrinting {
	public partial class VisualBrick {
		public VisualBrick() {
		}
		public VisualBrick(object brickOwner) {
			BrickOwner = brickOwner;
		}
		public List<VisualBrick> Bricks { get; } = new List<VisualBrick>();
		public PaddingInfo Padding { get; set; }
		public RectangleF GetClientRectangle(RectangleF rect, float dpi) {
			return rect;
		}
		public static DashStyle ConvertDashStyle(BorderDashStyle style) {
			switch(style) {
				case BorderDashStyle.Dash: return DashStyle.Dash;
				case BorderDashStyle.Dot: return DashStyle.Dot;
				case BorderDashStyle.DashDot: return DashStyle.DashDot;
				case BorderDashStyle.DashDotDot: return DashStyle.DashDotDot;
				default: return DashStyle.Solid;
			}
		}
		public static void SetPenStyle(Pen pen, DashStyle style) {
			pen.DashStyle = style;
		}
	}
}
