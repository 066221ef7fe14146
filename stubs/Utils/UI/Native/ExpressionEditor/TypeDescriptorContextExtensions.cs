/*
 * Stand-in for the UI library's helper finding the component an expression is edited for: the
 * context's instance, the first of a multiple selection, or the control a row holds.
 */
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public static partial class TypeDescriptorContextExtensions {
		public static object GetExpressionEditorComponent(this ITypeDescriptorContext context) {
			object instance = context?.Instance;
			if(instance is object[] array)
				instance = array.Length > 0 ? array[0] : null;
			if(instance is IXRControlContainer container)
				instance = container.Control;
			return instance;
		}
	}
}
