/*
 * Whether the style or styles a property editor works on set a style property themselves: every
 * one of them must set it. An instance that is not a style sets everything.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class StylePropertyContextExtensions {
		public static bool PropertyIsSet(this ITypeDescriptorContext context, StyleProperty property) {
			object instance = context != null ? context.Instance : null;
			object[] instances = instance as object[] ?? new object[] { instance };
			return instances.All(item => !(item is XRControlStyle style) || IsSet(style, property));
		}
		static bool IsSet(XRControlStyle style, StyleProperty property) {
			switch(property) {
				case StyleProperty.BackColor:
					return style.IsSetBackColor;
				case StyleProperty.ForeColor:
					return style.IsSetForeColor;
				case StyleProperty.BorderColor:
					return style.IsSetBorderColor;
				default:
					return true;
			}
		}
	}
}
