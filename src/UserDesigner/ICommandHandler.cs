/*
 * Command handler; useNextHandler lets it tell its caller whether to try further handlers.
 */
namespace DevExpress.XtraReports.UserDesigner {
	public interface ICommandHandler {
		void HandleCommand(ReportCommand command, object[] args);
		bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
	}
}
