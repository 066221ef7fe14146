/*
 * Stand-in for the printing library's image painter: draws an image scaled to fit a rectangle,
 * keeping its proportions, centered in it.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public static partial class ImagePainter {
		public static void Draw(ImageSource imageSource, Graphics graphics, Rectangle bounds) {
			if(ImageSource.IsNullOrEmpty(imageSource) || bounds.Width <= 0 || bounds.Height <= 0)
				return;
			Image image = imageSource.Image;
			float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
			SizeF size = new SizeF(image.Width * scale, image.Height * scale);
			graphics.DrawImage(image, bounds.X + (bounds.Width - size.Width) / 2, bounds.Y + (bounds.Height - size.Height) / 2, size.Width, size.Height);
		}
	}
}
