/*
 * Stand-in for the reporting engine's image loader: the image of a file, read into memory so the
 * file stays free.
 */
using System.Drawing;
using System.IO;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static partial class ImageResolver {
		public static ImageSource CreateFromFile(XRPictureBox pictureBox, string fileName) {
			using(MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
				return new ImageSource(new Bitmap(stream));
		}
	}
}
