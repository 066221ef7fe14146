/*
 * Stand-in for the UI-control suite's base of its editor controls: a Windows Forms control whose
 * best size fits its text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors {
	public partial class BaseControl : Control {
		public virtual Size CalcBestSize() {
			Size text = TextRenderer.MeasureText(Text, Font);
			return new Size(text.Width + Padding.Horizontal, text.Height + Padding.Vertical);
		}
	}
}
