/*
 * The root designer's picker of a subreport's source report class.
 */
namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public virtual TypePickerBase CreateReportSourcePicker() {
			return new ReportSourcePicker();
		}
	}
}
