/*
 * Draws flat one-pixel borders and provides a shared slider brush and border color for the
 * designer's flat look.
 */
namespace DevExpress.XtraReports.Design.View
{
	using System.Drawing;
	using System.ComponentModel.Design;
	using DevExpress.Utils.Drawing;

	public static class FlatPaintHelper
	{
		public static Brush SliderBrush
		{
			get { return sliderBrush; }
		}

		private static readonly Brush sliderBrush = System.Drawing.SystemBrushes.Control;

		public static Color BorderColor = Color.FromArgb(172, 168, 153);

		/// <summary>
		/// Only the size of rect is used, and the four one-pixel edges are drawn from the origin:
		/// for a 50 by 20 rect the bottom row is at Y=19 and the right column at X=49.
		/// </summary>
		public static void DrawBorders(GraphicsCache cache, Rectangle rect, Color color)
		{
			Brush brush = cache.GetSolidBrush(color);
			cache.FillRectangle(brush, new Rectangle(0, 0, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(0, rect.Height - 1, rect.Width, 1));
			cache.FillRectangle(brush, new Rectangle(0, 0, 1, rect.Height));
			cache.FillRectangle(brush, new Rectangle(rect.Width - 1, 0, 1, rect.Height));
		}
	}
}
