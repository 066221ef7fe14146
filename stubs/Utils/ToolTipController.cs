/*
 * Stand-in for the utilities' tooltip controller: controls it shows tips for, and a shared one.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.Utils {
	public partial class ToolTipController {
		static readonly ToolTipController defaultController = new ToolTipController();
		readonly ToolTip toolTip = new ToolTip();
		readonly HashSet<Control> clients = new HashSet<Control>();
		public static ToolTipController DefaultController { get { return defaultController; } }
		public void SetToolTip(Control control, string text) {
			clients.Add(control);
			toolTip.SetToolTip(control, text);
		}
		public void RemoveClientControl(Control control) {
			if(clients.Remove(control))
				toolTip.SetToolTip(control, null);
		}
	}
}
