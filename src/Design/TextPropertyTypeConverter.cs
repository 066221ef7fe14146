/*
 * Shows a text property in the grid or a smart tag on one line: line breaks of a multi-line value
 * are shown as spaces.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.Design {
	public class TextPropertyTypeConverter : StringConverter {
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is string text)
				return text.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ');
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
