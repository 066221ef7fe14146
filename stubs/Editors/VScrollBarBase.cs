/*
 * Stand-in for the editors' vertical scroll bar.
 */
namespace DevExpress.XtraEditors {
	public partial class VScrollBarBase : ScrollBarBase {
	}
}
