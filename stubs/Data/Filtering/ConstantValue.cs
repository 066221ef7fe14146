/*
 * Stand-in for the data layer's constant in a criteria expression.
 */
using System;
using System.Globalization;

namespace DevExpress.Data.Filtering {
	public partial class ConstantValue : CriteriaOperator {
		public ConstantValue(object value) {
			Value = value;
		}
		public object Value { get; }
		public override string ToString() {
			string text = Value as string;
			return text != null ? "'" + text.Replace("'", "''") + "'" : Convert.ToString(Value, CultureInfo.InvariantCulture);
		}
	}
}
