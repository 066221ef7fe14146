/*
 * Stand-in for the editors' painter of an editor button: a push button with the button's caption,
 * or its kind, drawn in the given bounds.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Drawing {
	public partial class EditorButtonPainter {
		public void DrawObject(EditorButtonObjectInfoArgs args) {
			if(args.Cache == null)
				return;
			ControlPaint.DrawButton(args.Cache.Graphics, args.Bounds, ButtonState.Normal);
			string text = args.Button.Caption ?? args.Button.Kind.ToString();
			TextRenderer.DrawText(args.Cache.Graphics, text, SystemFonts.DefaultFont, args.Bounds, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
