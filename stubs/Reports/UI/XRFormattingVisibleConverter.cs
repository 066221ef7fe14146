/*
 * Stand-in for the reporting engine's converter of a formatting's visibility: Default shows as
 * an empty text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.XtraReports.UI {
	public partial class XRFormattingVisibleConverter : EnumConverter {
		public XRFormattingVisibleConverter() : base(typeof(DefaultBoolean)) {
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is DefaultBoolean b && b == DefaultBoolean.Default)
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
