/*
 * Edits a property of a component with the property's own editor, as the property grid would:
 * the editor gets a context for the component and property that reaches the designer's
 * services, and the value it returns is set back on the property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design {
	public static class EditorContextHelper {
		public static object EditValue(IDesigner designer, object component, string propertyName) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(component)[propertyName];
			UITypeEditor editor = property != null ? property.GetEditor(typeof(UITypeEditor)) as UITypeEditor : null;
			IServiceProvider provider = designer != null && designer.Component != null ? designer.Component.Site : null;
			if(editor == null || provider == null)
				return null;
			object oldValue = property.GetValue(component);
			object newValue = editor.EditValue(new TypeDescriptorContext(provider, property, component), provider, oldValue);
			if(!property.IsReadOnly && !Equals(newValue, oldValue))
				property.SetValue(component, newValue);
			return newValue;
		}
	}
}
