/*
 * Stand-in for the reporting engine's picture box: how its image is sized and aligned, the
 * alignment edited in the designer by the project's image alignment editor.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRPictureBox {
		[Editor("DevExpress.XtraReports.Design.ImageAlignmentEditor, Designer", typeof(UITypeEditor))]
		public ImageAlignment ImageAlignment { get; set; } = ImageAlignment.Default;
	}
}
