/*
 * Stand-in for the editors' label: a control that paints its text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class LabelControl : BaseControl {
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}
		protected override void OnTextChanged(System.EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}
	}
}
