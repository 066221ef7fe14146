/*
 * Stand-in for the reporting engine's data source over a report's parameters: one field a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.Native.Parameters {
	public partial class ParametersDataSource : ITypedList {
		readonly ParameterCollection parameters;
		public ParametersDataSource(ParameterCollection parameters) {
			this.parameters = parameters;
		}
		public ParameterCollection Parameters { get { return parameters; } }
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
			return new PropertyDescriptorCollection(parameters.Select(p => (PropertyDescriptor)new ParameterPropertyDescriptor(p)).ToArray());
		}
		public string GetListName(PropertyDescriptor[] listAccessors) {
			return "Parameters";
		}
		class ParameterPropertyDescriptor : PropertyDescriptor {
			readonly Parameter parameter;
			public ParameterPropertyDescriptor(Parameter parameter) : base(parameter.Name, new Attribute[0]) {
				this.parameter = parameter;
			}
			public override string DisplayName { get { return string.IsNullOrEmpty(parameter.Description) ? parameter.Name : parameter.Description; } }
			public override Type ComponentType { get { return typeof(ParametersDataSource); } }
			public override bool IsReadOnly { get { return true; } }
			public override Type PropertyType { get { return parameter.Type; } }
			public override bool CanResetValue(object component) { return false; }
			public override object GetValue(object component) { return parameter.Value; }
			public override void ResetValue(object component) { }
			public override void SetValue(object component, object value) { }
			public override bool ShouldSerializeValue(object component) { return false; }
		}
	}
}
