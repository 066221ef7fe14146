/*
 * Stand-in for the parameter model's contract of what says where expressions are allowed.
 */
using System.ComponentModel;

namespace DevExpress.Utils.UI.Native.Parameters {
	public interface IParameterModelAdapter {
		bool AllowEditExpression(object instance, PropertyDescriptor propertyDescriptor);
		bool IsExpressionAllowed(object instance);
	}
}
