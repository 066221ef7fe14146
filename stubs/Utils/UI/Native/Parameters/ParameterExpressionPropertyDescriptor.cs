/*
 * Stand-in for the parameter model's descriptor of an expression property: it reads and writes
 * the expression bound to one property of a parameter.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Utils.UI.Native.Parameters {
	public partial class ParameterExpressionPropertyDescriptor : PropertyDescriptor {
		readonly string propertyName;
		public ParameterExpressionPropertyDescriptor(string propertyName) : base(propertyName + "Expression", new Attribute[0]) {
			this.propertyName = propertyName;
		}
		public override Type ComponentType { get { return typeof(Parameter); } }
		public override bool IsReadOnly { get { return false; } }
		public override Type PropertyType { get { return typeof(string); } }
		public override bool CanResetValue(object component) { return true; }
		public override object GetValue(object component) {
			return ((Parameter)component).ExpressionBindings[propertyName]?.Expression ?? string.Empty;
		}
		public override void ResetValue(object component) {
			SetValue(component, null);
		}
		public override void SetValue(object component, object value) {
			var bindings = ((Parameter)component).ExpressionBindings;
			BasicExpressionBinding binding = bindings[propertyName];
			string expression = value as string;
			if(string.IsNullOrEmpty(expression)) {
				if(binding != null)
					bindings.Remove(binding);
			} else if(binding == null)
				bindings.Add(new BasicExpressionBinding(propertyName, expression));
			else
				binding.Expression = expression;
		}
		public override bool ShouldSerializeValue(object component) {
			return ((Parameter)component).ExpressionBindings[propertyName] != null;
		}
	}
}
