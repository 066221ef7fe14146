/*
 * Stand-in for the reporting engine's report wizard model: the kind of report, its title and the
 * data fields it shows.
 */
namespace DevExpress.XtraReports.Wizards {
	public partial class ReportModel {
		public ReportType ReportType { get; set; }
		public string ReportTitle { get; set; }
		public string[] Columns { get; set; } = new string[0];
	}
}
