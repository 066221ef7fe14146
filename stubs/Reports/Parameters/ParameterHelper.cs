/*
 * Stand-in for the reporting engine's parameter value helpers: the default value of a type and
 * conversion of a value, or of each item of a list, to a type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.Parameters {
	public static partial class ParameterHelper {
		public static object GetDefaultValue(Type type) {
			if(type == null)
				return null;
			if(type == typeof(string))
				return string.Empty;
			if(type == typeof(DateTime))
				return DateTime.Today;
			return type.IsValueType ? Activator.CreateInstance(type) : null;
		}
		public static bool TryConvertValue(object value, out object result, Type type, CultureInfo culture) {
			result = null;
			if(type == null || value == null)
				return false;
			if(type.IsInstanceOfType(value)) {
				result = value;
				return true;
			}
			try {
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if(value is string s && converter.CanConvertFrom(typeof(string)))
					result = converter.ConvertFromString(null, culture, s);
				else
					result = Convert.ChangeType(value, type, culture);
				return result != null;
			} catch(Exception) {
				return false;
			}
		}
		public static bool TryConvertEnumerable(IEnumerable values, out object result, Type type, CultureInfo culture) {
			result = null;
			if(values == null || values is string)
				return false;
			var list = new ArrayList();
			foreach(object value in values) {
				if(!TryConvertValue(value, out object item, type, culture))
					return false;
				list.Add(item);
			}
			result = list.ToArray(type);
			return true;
		}
	}
}
