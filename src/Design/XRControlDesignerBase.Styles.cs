/*
 * Gives the designed control a style through the style property named (Style, OddStyle or
 * EvenStyle), which the control keeps as the style's name; the property's own descriptor reports
 * the change to the designer.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class XRControlDesignerBase {
		public void SetStyle(string propertyName, XRControlStyle style) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(XRControl)[propertyName + "Name"];
			property.SetValue(XRControl, style != null ? style.Name : string.Empty);
		}
	}
}
