/*
 * Stand-in for the reporting engine's PDF content control: a PDF document embedded as bytes or
 * named by a URL or a file path (picked by the project's PDF file name editor). Its designer is
 * the project's XRPdfContentDesigner.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraReports.UI {
	[Designer("DevExpress.XtraReports.Design.XRPdfContentDesigner, Designer")]
	[ToolboxItem(true)]
	public partial class XRPdfContent : XRControl {
		[Editor("DevExpress.XtraReports.Design.PdfFileEditor, Designer", typeof(UITypeEditor))]
		public byte[] Source { get; set; }
		[DefaultValue("")]
		[Editor("DevExpress.XtraReports.Design.PdfFileNameEditor, Designer", typeof(UITypeEditor))]
		public string SourceUrl { get; set; } = string.Empty;
		[Browsable(false)]
		public bool ReportIsLoading { get { return RootReport?.Site?.GetService(typeof(System.ComponentModel.Design.IDesignerHost)) is System.ComponentModel.Design.IDesignerHost host && host.Loading; } }
	}
}
