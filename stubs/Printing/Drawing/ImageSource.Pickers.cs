/*
 * Stand-in for the printing library's image source: edited in the designer by the project's image
 * source editor, and the image it shows.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DevExpress.XtraPrinting.Drawing {
	[Editor("DevExpress.XtraReports.Design.ImageSourceEditor, Designer", typeof(UITypeEditor))]
	public partial class ImageSource {
		public Image ImageInstance { get { return Image; } }
	}
}
