/*
 * Stand-in for the reporting engine's descriptor of an expression-binding row: it reads and
 * writes the expression bound to one property path of a control in one event.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Expressions.Native {
	public partial class ExpressionPropertyDescriptor : PropertyDescriptor {
		public ExpressionPropertyDescriptor(string eventName, string propertyPath, string name, Attribute[] attrs, ExpressionBindingCollection expressionBindings) : base(string.IsNullOrEmpty(name) ? GetName(propertyPath) : name, attrs) {
			EventName = eventName;
			PropertyPath = propertyPath;
			ExpressionBindings = expressionBindings;
		}
		protected static string GetName(string propertyPath) {
			return string.IsNullOrEmpty(propertyPath) ? "Expression" : propertyPath;
		}
		public string EventName { get; private set; }
		public string PropertyPath { get; private set; }
		public ExpressionBindingCollection ExpressionBindings { get; private set; }
		public override Type ComponentType { get { return typeof(XRControl); } }
		public override Type PropertyType { get { return typeof(string); } }
		public override bool IsReadOnly { get { return false; } }
		protected int GetExpressionIndex(string propertyPath) {
			for(int i = 0; i < ExpressionBindings.Count; i++)
				if(ExpressionBindings[i].EventName == EventName && ExpressionBindings[i].PropertyName == propertyPath)
					return i;
			return -1;
		}
		public override object GetValue(object component) {
			int index = GetExpressionIndex(PropertyPath);
			return index >= 0 ? ExpressionBindings[index].Expression : string.Empty;
		}
		public override void SetValue(object component, object value) {
			string expression = value as string;
			int index = GetExpressionIndex(PropertyPath);
			if(string.IsNullOrEmpty(expression)) {
				if(index >= 0)
					ExpressionBindings.RemoveAt(index);
			} else if(index >= 0)
				ExpressionBindings[index].Expression = expression;
			else
				ExpressionBindings.Add(new ExpressionBinding(EventName, PropertyPath, expression));
			OnValueChanged(component, EventArgs.Empty);
		}
		public override bool CanResetValue(object component) {
			return GetExpressionIndex(PropertyPath) >= 0;
		}
		public override void ResetValue(object component) {
			int index = GetExpressionIndex(PropertyPath);
			if(index >= 0)
				ExpressionBindings.RemoveAt(index);
		}
		public override bool ShouldSerializeValue(object component) {
			return false;
		}
	}
}
