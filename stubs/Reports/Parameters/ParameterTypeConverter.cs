/*
 * Stand-in for the reporting engine's converter of a parameter's type: the standard value types a
 * parameter may take, shown by their short names.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.Parameters {
	public partial class ParameterTypeConverter : TypeConverter {
		static readonly Type[] types = { typeof(string), typeof(DateTime), typeof(int), typeof(long), typeof(float), typeof(double), typeof(decimal), typeof(bool), typeof(Guid) };
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
			return true;
		}
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
			return true;
		}
		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
			return new StandardValuesCollection(types);
		}
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			if(value is string s)
				return Array.Find(types, t => t.Name == s || t.FullName == s);
			return base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is Type type)
				return type == typeof(DateTime) ? "Date" : type.Name;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
