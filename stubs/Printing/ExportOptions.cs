/*
 * Stand-in for the printing library's export options of a document.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class ExportOptions {
		readonly PdfExportOptions pdf = new PdfExportOptions();
		public PdfExportOptions Pdf { get { return pdf; } }
	}
}
