/*
 * Stand-in for the editors' painter of multi-line text editors.
 */
namespace DevExpress.XtraEditors.Drawing {
	public partial class MemoEditPainter : BaseEditPainter {
	}
}
