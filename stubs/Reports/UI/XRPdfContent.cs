/*
 * Stand-in for the reporting engine's PDF content control: a control that prints a PDF document.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRPdfContent : XRControl {
		public byte[] Source { get; set; }
	}
}
