/*
 * Stand-in for the reporting engine's report parameter: a component with a name, description,
 * type, value, flags, a value source and expression bindings. Its designer is the project's
 * ParameterDesigner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.XtraReports.Expressions;

namespace DevExpress.XtraReports.Parameters {
	public partial class Parameter {
		Type type = typeof(string);
		ValueSourceSettings valueSourceSettings;
		readonly BasicExpressionBindingCollection expressionBindings = new BasicExpressionBindingCollection();
		public event EventHandler<ParameterChangingEventArgs> NameChanging;
		public object Value { get; set; }
		[DefaultValue(true)]
		public bool Visible { get; set; } = true;
		public bool MultiValue { get; set; }
		public bool AllowNull { get; set; }
		public bool SelectAllValues { get; set; }
		public ValueSourceSettings ValueSourceSettings {
			get { return valueSourceSettings; }
			set {
				valueSourceSettings = value;
				if(value != null)
					value.Parameter = this;
			}
		}
		[Browsable(false)]
		public bool IsRangeParameter { get { return valueSourceSettings is RangeParametersSettings; } }
		[Browsable(false)]
		public BasicExpressionBindingCollection ExpressionBindings { get { return expressionBindings; } }
		public IEnumerable<Parameter> AllParameters() {
			yield return this;
			if(valueSourceSettings is RangeParametersSettings range) {
				yield return range.StartParameter;
				yield return range.EndParameter;
			}
		}
	}
}
