/*
 * Stand-in for the reporting engine's control: its own fore color, and the font and fore color it
 * prints with, its own or else its nearest parent's.
 */
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class XRControl {
		public Color ForeColor { get; set; } = Color.Empty;
		public Font GetEffectiveFont() {
			for(XRControl control = this; control != null; control = control.Parent)
				if(control.Font != null)
					return control.Font;
			return null;
		}
		public Color GetEffectiveForeColor() {
			for(XRControl control = this; control != null; control = control.Parent)
				if(!control.ForeColor.IsEmpty)
					return control.ForeColor;
			return Color.Black;
		}
	}
}
