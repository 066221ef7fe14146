/*
 * Stand-in for the reporting engine's converter that shows a sort order by a readable name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.Data;

namespace DevExpress.XtraReports.Native {
	public partial class ColumnSortOrderTypeConverter : EnumConverter {
		public ColumnSortOrderTypeConverter() : base(typeof(ColumnSortOrder)) {
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value == null)
				return string.Empty;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
