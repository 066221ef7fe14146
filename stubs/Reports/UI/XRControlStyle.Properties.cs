/*
 * Stand-in for the reporting engine's control style: which of its properties are set, and those of
 * them a mask names copied onto another style.
 */
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyle {
		public StyleProperty SetProperties {
			get {
				return (IsSetBackColor ? StyleProperty.BackColor : StyleProperty.None) | (IsSetForeColor ? StyleProperty.ForeColor : StyleProperty.None)
					| (IsSetBorderColor ? StyleProperty.BorderColor : StyleProperty.None);
			}
		}
		public void CopyProperties(XRControlStyle destination, StyleProperty properties) {
			if((properties & StyleProperty.BackColor) != 0)
				destination.BackColor = BackColor;
			if((properties & StyleProperty.ForeColor) != 0)
				destination.ForeColor = ForeColor;
			if((properties & StyleProperty.BorderColor) != 0)
				destination.BorderColor = BorderColor;
		}
	}
}
