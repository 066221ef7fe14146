/*
 * Stand-in for the suite's drawing cache interface: fills, cached solid brushes, text measuring and
 * text drawing on a graphics surface.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial interface IGraphicsCache {
		Graphics Graphics { get; }
		void FillRectangle(Brush brush, Rectangle rect);
		void FillRectangle(Brush brush, RectangleF rect);
		Brush GetSolidBrush(Color color);
		SizeF CalcTextSize(string text, Font font, StringFormat format, int maxWidth);
		void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format);
	}
}
