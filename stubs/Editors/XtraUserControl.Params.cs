/*
 * Stand-in for the editors' user control.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class XtraUserControl {
	}
}
