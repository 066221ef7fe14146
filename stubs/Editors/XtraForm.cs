/*
 * Stand-in for the editors library's skinnable form.
 */
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class XtraForm : Form {
	}
}
