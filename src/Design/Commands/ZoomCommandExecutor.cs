/*
 * Zooms the design view in or out by one step of the zoom service.
 */
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Design.Commands {
	public class ZoomCommandExecutor : CommandExecutorBase {
		public ZoomCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		public override void ExecCommand(CommandID cmdID) {
			ZoomService.GetInstance(designerHost).ZoomBy(cmdID == ZoomCommands.ZoomIn ? 1 : -1);
		}
	}
}
