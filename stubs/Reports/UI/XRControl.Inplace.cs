/*
 * Stand-in for the reporting engine's control: its own fore color, and the font and colors it
 * prints with: its own, else its style's, else (font and fore color) its nearest parent's.
 */
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		static readonly Font DefaultFont = new Font("Times New Roman", 9.75f);
		public Color ForeColor { get; set; } = Color.Empty;
		XRControlStyle Style { get { return string.IsNullOrEmpty(StyleName) ? null : RootReport?.StyleSheet.FirstOrDefault(style => style.Name == StyleName); } }
		public Font GetEffectiveFont() {
			for(XRControl control = this; control != null; control = control.Parent) {
				XRControlStyle style = control.Style;
				if(control.font != null || style != null && style.IsSetFont)
					return control.font ?? style.Font;
			}
			return DefaultFont;
		}
		public Color GetEffectiveForeColor() {
			for(XRControl control = this; control != null; control = control.Parent) {
				XRControlStyle style = control.Style;
				if(!control.ForeColor.IsEmpty || style != null && style.IsSetForeColor)
					return control.ForeColor.IsEmpty ? style.ForeColor : control.ForeColor;
			}
			return Color.Black;
		}
		public Color GetEffectiveBackColor() {
			XRControlStyle style = Style;
			return BackColor.A == 0 && style != null && style.IsSetBackColor ? style.BackColor : BackColor;
		}
	}
}
