/*
 * Stand-in for the editors' separator: a control that paints a horizontal line across its middle.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class SeparatorControl : Control {
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
		}
	}
}
