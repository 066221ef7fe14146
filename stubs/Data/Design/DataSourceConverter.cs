/*
 * Stand-in for the data layer's converter that shows a data source by its site name, or by its
 * type name when it has no site.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Data.Design {
	public partial class DataSourceConverter : TypeConverter {
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string)) {
				if(value == null)
					return "(none)";
				if(value is IComponent component && component.Site != null)
					return component.Site.Name;
				return value.GetType().Name;
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
