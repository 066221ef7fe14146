/*
 * Stand-in for the utilities' tooltip controller: a control asks it for the tooltip of a point,
 * and it shows the tip its handlers give.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils {
	public partial class ToolTipController {
		public ToolTipController() {
		}
		public ToolTipController(IContainer container) {
		}
		public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
		public ToolTipControlInfo GetInfo(Point controlMousePosition) {
			var args = new ToolTipControllerGetActiveObjectInfoEventArgs(controlMousePosition);
			GetActiveObjectInfo?.Invoke(this, args);
			return args.Info;
		}
		internal void ShowInfo(Control control, Point controlMousePosition) {
			ToolTipControlInfo info = GetInfo(controlMousePosition);
			toolTip.ToolTipTitle = info?.Title ?? string.Empty;
			toolTip.SetToolTip(control, info?.Text);
		}
	}
}
