/*
 * Paints a framed preview of an image item in the property grid, and paints nothing when the item
 * or its image source is empty.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting.Native;

namespace DevExpress.XtraReports.Design {
	using System.Drawing;
	
	public class ImageItemEditor : UITypeEditor {
		public override void PaintValue(PaintValueEventArgs e) {
			var image = e.Value as ImageItem;
			if(image != null && !ImageSource.IsNullOrEmpty(image.ImageSource)) {
				var bounds = e.Bounds;
				// Shrinks the bounds by one so the frame's right and bottom edges fall inside the
				// cell.
				bounds.Width--;
				bounds.Height--;
				e.Graphics.DrawRectangle(SystemPens.WindowFrame, bounds);
				ImagePainter.Draw(((ImageItem)image).ImageSource, e.Graphics, e.Bounds);
			}
		}
		public override bool GetPaintValueSupported(ITypeDescriptorContext context) {
			return true;
		}
	}
}
