/*
 * Stand-in for the editors' base painter of an editor kind.
 */
namespace DevExpress.XtraEditors.Drawing {
	public partial class BaseEditPainter {
	}
}
