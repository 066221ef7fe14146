/*
 * A ribbon gallery that stands for one report command; the tag of the gallery item the user picks
 * is the command's argument.
 */
using DevExpress.XtraBars;

namespace DevExpress.XtraReports.UserDesigner {
	public class CommandGalleryBarItem : RibbonGalleryBarItem, ISupportReportCommand {
		public CommandGalleryBarItem() { }
		public CommandGalleryBarItem(ReportCommand command) {
			Command = command;
		}
		public ReportCommand Command { get; set; }
	}
}
