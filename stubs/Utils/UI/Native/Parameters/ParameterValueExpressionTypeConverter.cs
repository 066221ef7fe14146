/*
 * Stand-in for the parameter model's converter of a value expression: the expression text, which
 * can be set only where the adapter allows an expression.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils.UI.Native.Parameters {
	public partial class ParameterValueExpressionTypeConverter : StringConverter {
		protected virtual IParameterModelAdapter GetParameterAdapter() {
			return null;
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			IParameterModelAdapter adapter = GetParameterAdapter();
			if(value is string && context?.Instance != null && adapter != null && !adapter.IsExpressionAllowed(context.Instance))
				throw new NotSupportedException("An expression is not allowed for this parameter.");
			return base.ConvertFrom(context, culture, value);
		}
	}
}
