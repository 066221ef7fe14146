/*
 * Edits a property of a component with the property's own editor, as the property grid would:
 * the editor gets a context for the component and property that reaches the designer's
 * services, a modal editor's dialog is shown over the designer, and the value it returns is set
 * back on the property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public static class EditorContextHelper {
		public static object EditValue(IDesigner designer, object component, string propertyName) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(component)[propertyName];
			UITypeEditor editor = property != null ? property.GetEditor(typeof(UITypeEditor)) as UITypeEditor : null;
			IServiceProvider provider = designer != null && designer.Component != null && designer.Component.Site != null ? new EditorService(designer.Component.Site) : null;
			if(editor == null || provider == null)
				return null;
			object oldValue = property.GetValue(component);
			object newValue = editor.EditValue(new TypeDescriptorContext(provider, property, component), provider, oldValue);
			if(!property.IsReadOnly && !Equals(newValue, oldValue))
				property.SetValue(component, newValue);
			return newValue;
		}
		sealed class EditorService : IServiceProvider, IWindowsFormsEditorService {
			readonly IServiceProvider provider;
			public EditorService(IServiceProvider provider) {
				this.provider = provider;
			}
			public object GetService(Type serviceType) {
				return serviceType == typeof(IWindowsFormsEditorService) ? this : provider.GetService(serviceType);
			}
			public DialogResult ShowDialog(Form dialog) {
				return DialogRunner.ShowDialog(dialog, provider);
			}
			public void DropDownControl(Control control) {
			}
			public void CloseDropDown() {
			}
		}
	}
}
