/*
 * Stand-in for the reporting engine's picture control: a control that shows an image, picked by the
 * project's image source editor.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRPictureBox : XRControl {
		[Editor("DevExpress.XtraReports.Design.ImageSourceEditor, Designer", typeof(UITypeEditor))]
		public ImageSource ImageSource { get; set; }
	}
}
