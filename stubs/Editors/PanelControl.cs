/*
 * Stand-in for the UI-control suite's panel: a Windows Forms panel.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class PanelControl : Panel {
	}
}
