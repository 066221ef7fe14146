/*
 * Stand-in for the editors' group control: a captioned group box with a style.
 */
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors {
	public partial class GroupControl : GroupBox {
		public GroupStyle GroupStyle { get; set; }
	}
}
