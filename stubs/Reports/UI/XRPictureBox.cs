/*
 * Stand-in for the reporting engine's picture control: a control that shows an image.
 */
using DevExpress.XtraPrinting.Drawing;

using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRPictureBoxDesigner, Designer")]
	public partial class XRPictureBox : XRControl {
		public ImageSource ImageSource { get; set; }
	}
}
