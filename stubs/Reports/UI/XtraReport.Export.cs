/*
 * Stand-in for the reporting engine's report: the options its documents are exported with.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		readonly ExportOptions exportOptions = new ExportOptions();
		public ExportOptions ExportOptions { get { return exportOptions; } }
	}
}
