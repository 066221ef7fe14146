/*
 * Stand-in for the reporting engine's picture control: the options that let its image be edited in
 * the document preview.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRPictureBox {
		readonly ImageEditOptions editOptions = new ImageEditOptions();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ImageEditOptions EditOptions { get { return editOptions; } }
	}
}
