/*
 * Stand-in for the editors' group control: a captioned group box.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class GroupControl : GroupBox {
	}
}
