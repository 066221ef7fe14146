/*
 * Colours of the bands in the design view: the caption's background, plain and selected, and the
 * borders.
 */
using System.Drawing;

namespace DevExpress.XtraReports.Design.View {
	public static class BandColors {
		public static readonly Color CaptionBackColor = Color.FromArgb(240, 240, 240);
		public static readonly Color CaptionSelectBackColor = Color.FromArgb(204, 228, 247);
		public static readonly Color BorderColor = Color.FromArgb(200, 200, 200);
		public static readonly Color ContourColor = Color.FromArgb(128, 128, 128);
	}
}
