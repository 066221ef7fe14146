/*
 * A ribbon or bar item with an editor that stands for one report command; its value is the
 * command's argument.
 */
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner {
	public class CommandBarEditItem : BarEditItem, ISupportReportCommand {
		public CommandBarEditItem() { }
		public CommandBarEditItem(ReportCommand command) {
			Command = command;
		}
		public ReportCommand Command { get; set; }
	}
}
