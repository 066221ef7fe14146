/*
 * Stand-in for the printing library's converter that names a unit of measure for the user.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.XtraPrinting.Preview {
	public partial class GraphicsUnitTypeConverter : EnumConverter {
		public GraphicsUnitTypeConverter() : base(typeof(GraphicsUnit)) {
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
			if(destinationType == typeof(string) && value is GraphicsUnit) {
				switch((GraphicsUnit)value) {
					case GraphicsUnit.Inch: return "Inches";
					case GraphicsUnit.Millimeter: return "Millimeters";
					case GraphicsUnit.Pixel: return "Pixels";
				}
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
