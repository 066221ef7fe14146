/*
 * Stand-in for the reporting engine's converters of style settings: a setting that is not set
 * shows as an empty text and converts back from one.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRControlStyleConverterBase : TypeConverter {
		readonly TypeConverter inner;
		protected XRControlStyleConverterBase(TypeConverter inner) {
			this.inner = inner;
		}
		protected abstract bool PropertyIsSet(ITypeDescriptorContext context, object value);
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return inner.CanConvertFrom(context, sourceType);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return inner.CanConvertTo(context, destinationType);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && !PropertyIsSet(context, value))
				return string.Empty;
			return inner.ConvertTo(context, culture, value, destinationType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			if(value is string text && text.Length == 0)
				return null;
			return inner.ConvertFrom(context, culture, value);
		}
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return inner.GetStandardValuesSupported(context);
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return inner.GetStandardValues(context);
		}
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) {
			return inner.GetPropertiesSupported(context);
		}
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
			return inner.GetProperties(context, value, attributes);
		}
	}
}
