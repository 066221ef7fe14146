/*
 * Stand-in for the reporting engine's PDF content control: a control that prints a PDF document.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	public partial class XRPdfContent : XRControl {
		[Editor("DevExpress.XtraReports.Design.PdfFileEditor, Designer", typeof(UITypeEditor))]
		public byte[] Source { get; set; }
	}
}
