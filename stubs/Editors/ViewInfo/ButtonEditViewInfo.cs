/*
 * Stand-in for the editors' drawing info of a button editor: the painter of its buttons.
 */
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo {
	public partial class ButtonEditViewInfo : BaseEditViewInfo {
		public ButtonEditViewInfo(RepositoryItemButtonEdit item) : base(item) {
		}
		public EditorButtonPainter EditorButtonPainter { get; } = new EditorButtonPainter();
	}
}
