/*
 * Stand-in for the editors' painter of button editors: one of the editor painters.
 */
namespace DevExpress.XtraEditors.Drawing {
	public partial class ButtonEditPainter : BaseEditPainter {
	}
}
