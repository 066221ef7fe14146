/*
 * Stand-in for the reporting engine's kinds of report the report wizard builds.
 */
namespace DevExpress.XtraReports.Wizards {
	public enum ReportType { Empty, Standard, Label, Vertical, Crosstab, Template }
}
