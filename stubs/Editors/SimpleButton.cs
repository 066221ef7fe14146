/*
 * Stand-in for the editors' push button: a Windows Forms button.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class SimpleButton : Button {
	}
}
