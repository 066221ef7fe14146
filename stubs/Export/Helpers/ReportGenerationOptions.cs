/*
 * Stand-in for the export library's options of a report generated from a grid.
 */
namespace DevExpress.XtraExport.Helpers {
	public partial class ReportGenerationOptions {
	}
}
