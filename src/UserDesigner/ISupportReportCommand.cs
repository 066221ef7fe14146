/*
 * Object that exposes the report command it stands for.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface ISupportReportCommand {
		ReportCommand Command { get; }
	}
}
