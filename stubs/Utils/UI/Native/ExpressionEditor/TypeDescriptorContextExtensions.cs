/*
 * Stand-in for the expression editor's lookup of the component an expression is edited for: the
 * context's instance, or the first one when the property grid shows several.
 */
using System.ComponentModel;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public static partial class TypeDescriptorContextExtensions {
		public static object GetExpressionEditorComponent(this ITypeDescriptorContext context) {
			object instance = context?.Instance;
			object[] instances = instance as object[];
			return instances != null ? (instances.Length > 0 ? instances[0] : null) : instance;
		}
	}
}
