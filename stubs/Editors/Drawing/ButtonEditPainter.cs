/*
 * Stand-in for the editors' painter of button editors.
 */
namespace DevExpress.XtraEditors.Drawing {
	public partial class ButtonEditPainter {
	}
}
