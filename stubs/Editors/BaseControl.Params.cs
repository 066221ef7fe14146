/*
 * Stand-in for the editors' base control: a Windows Forms control that can measure the size its
 * content needs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class BaseControl {
		public virtual Size CalcBestSize() {
			Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
			return new Size(text.Width + Padding.Horizontal, text.Height + Padding.Vertical);
		}
	}
}
