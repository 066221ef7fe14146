/*
 * Stand-in for the printing library's graphics over an image, for a printing system's painters.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting.Native {
	public partial class ImageGraphics : IDisposable {
		readonly Graphics graphics;
		public ImageGraphics(Image image, PrintingSystemBase printingSystem) {
			graphics = Graphics.FromImage(image);
		}
		public Graphics Graphics { get { return graphics; } }
		public GraphicsUnit PageUnit {
			get { return graphics.PageUnit; }
			set { graphics.PageUnit = value; }
		}
		public void Dispose() {
			graphics.Dispose();
		}
	}
}
