/*
 * Stand-in for the printing library's PDF export options, with the password options edited in the
 * designer by the project's PDF password editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraPrinting {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class PdfExportOptions {
		readonly PdfPasswordSecurityOptions passwordSecurityOptions = new PdfPasswordSecurityOptions();
		[Editor("DevExpress.XtraReports.Design.PdfPasswordSecurityOptionsEditor, Designer", typeof(UITypeEditor))]
		public PdfPasswordSecurityOptions PasswordSecurityOptions { get { return passwordSecurityOptions; } }
	}
}
