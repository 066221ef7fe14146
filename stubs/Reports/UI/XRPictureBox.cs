/*
 * Stand-in for the reporting engine's picture control: a control that shows an image.
 */
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRPictureBox : XRControl {
		public ImageSource ImageSource { get; set; }
	}
}
