/*
 * Stand-in for the reporting engine's picture control: an image given directly (picked by the
 * project's image source editor, or as a plain image by its image editor) or by URL, and how it
 * fills the control; in auto-size mode the control takes the image's size. Its designer is the
 * project's XRPictureBoxDesigner.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRPictureBoxDesigner, Designer")]
	[ToolboxItem(true)]
	public partial class XRPictureBox : XRControl {
		ImageSizeMode sizing;
		[Editor("DevExpress.XtraReports.Design.ImageSourceEditor, Designer", typeof(UITypeEditor))]
		public ImageSource ImageSource { get; set; }
		[Editor("DevExpress.XtraReports.Design.ImageEditor, Designer", typeof(UITypeEditor))]
		public Image Image { get { return ImageSource?.Image; } set { ImageSource = value == null ? null : new ImageSource(value); } }
		[DefaultValue("")]
		public string ImageUrl { get; set; } = string.Empty;
		[DefaultValue(ImageSizeMode.Normal)]
		public ImageSizeMode Sizing {
			get { return sizing; }
			set {
				sizing = value;
				if(value == ImageSizeMode.AutoSize && ImageSource?.Image != null)
					SizeF = new SizeF(ImageSource.Image.Width, ImageSource.Image.Height);
			}
		}
		[Browsable(false)]
		public bool IsBound { get; set; }
	}
}
