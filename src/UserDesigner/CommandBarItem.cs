/*
 * A ribbon or bar button that stands for one report command; the design controller sends its
 * command to the active design panel when it is clicked.
 */
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner {
	public class CommandBarItem : BarButtonItem, ISupportReportCommand {
		public CommandBarItem() { }
		public CommandBarItem(ReportCommand command) {
			Command = command;
		}
		public ReportCommand Command { get; set; }
	}
}
