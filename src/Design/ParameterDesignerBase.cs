/*
 * Designer for report parameters that adds a design-time ValueExpression property, reading and
 * editing the parameter's "Value" expression binding. Setting it runs inside a designer
 * transaction with change notifications on ExpressionBindings. PreFilterProperties adds the
 * property to the grid with extra attributes and hides it from designer serialization.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using DevExpress.XtraReports.Design.Expressions;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Native;

namespace DevExpress.XtraReports.Design {

	public class ParameterDesignerBase: XRComponentDesignerBase {
		Parameter Parameter { get { return (Parameter)Component; } }

		#region Properties
		[
		DXDisplayName(typeof(DevExpress.Printing.ResFinder), "DevExpress.XtraReports.Parameters.Parameter.ValueExpression"),
		DefaultValue(""),
		Category("Data"),
		Editor(typeof(ReportParameterExpressionEditor), typeof(UITypeEditor)),
		TypeConverter(typeof(ReportParameterValueExpressionTypeConverter))
		]
		public string ValueExpression {
			get {
				// With no "Value" binding the getter returns an empty string, matching the
				// DefaultValue attribute.
				return Parameter.ExpressionBindings["Value"]?.Expression ?? "";
			}
			set {
				DesignerTransaction transaction = fDesignerHost.CreateTransaction("Set BindingExpression for Parameter Value");
				PropertyDescriptor bindingsPropDescr = TypeDescriptor.GetProperties(Parameter)["ExpressionBindings"];
				changeService.OnComponentChanging(Parameter, bindingsPropDescr);
				try {
					BasicExpressionBinding binding = Parameter.ExpressionBindings["Value"];
					// A null or empty value removes the binding; otherwise an existing binding
					// gets the new expression, or a new one is added.
					if(string.IsNullOrEmpty(value)) {
						if(binding != null)
							Parameter.ExpressionBindings.Remove(binding);
					} else {
						if(binding == null) {
							binding = new BasicExpressionBinding("Value", value);
							Parameter.ExpressionBindings.Add(binding);
						} else
							binding.Expression = value;
					}
					changeService.OnComponentChanged(Parameter, bindingsPropDescr, null, null);
					transaction.Commit();
				} catch {
					transaction.Cancel();
				}
			}
		}
		#endregion
		protected override void PreFilterProperties(System.Collections.IDictionary properties) {
			base.PreFilterProperties(properties);

			// ValueExpression is declared on the designer, so it is added to the component's
			// property set here.
			AddDesignProperty(properties, "ValueExpression", new XROfficeInspiredPropertyGridIgnoreAttribute());
		}

		void AddDesignProperty(System.Collections.IDictionary properties, string name, params Attribute[] additionalAttributes) {
			// Attributes are taken from the designer's own property; the array holds them, then
			// the extra ones, then Hidden serialization visibility last. E.g. 5 declared and 1
			// extra give 7 slots, with Hidden at index 6.
			AttributeCollection attributes = TypeDescriptor.GetProperties(typeof(ParameterDesignerBase))[name].Attributes;
			Attribute[] propertyAttributes = new Attribute[attributes.Count + additionalAttributes.Length + 1];
			attributes.CopyTo(propertyAttributes, 0);
			additionalAttributes.CopyTo(propertyAttributes, attributes.Count);
			propertyAttributes[attributes.Count + additionalAttributes.Length] = new DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden);
			properties[name] = PropInfoAccessor.CreateProperty(typeof(ParameterDesignerBase), name, propertyAttributes);
		}
	}
}
