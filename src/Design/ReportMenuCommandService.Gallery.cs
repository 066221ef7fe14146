/*
 * Shows a prepared context menu at a point, tying each item whose tag names a registered command
 * to that command's enabled state and invocation.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public partial class ReportMenuCommandService : IXRMenuCommandService {
		public void ShowContextMenu(XtraContextMenu menu, int x, int y) {
			foreach(ToolStripItem item in menu.Items) {
				MenuItemDescription description = item.Tag as MenuItemDescription;
				MenuCommand command = description != null ? FindCommand(description.CommandID) : null;
				if(command == null)
					continue;
				item.Enabled = command.Enabled;
				item.Click += (sender, e) => command.Invoke(description.Argument);
			}
			// Stored so the service disposes it before building its next menu of its own.
			ContextMenu = menu;
			menu.Show(new Point(x, y));
		}
	}
}
