/*
 * Stand-in for the UI suite's drop-down editor that picks one of a set of values: it opens the
 * picker control its subclass creates and returns the value picked there.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DevExpress.XtraEditors {
	public abstract partial class SkinnablePickerFromValuesEditor : UITypeEditor {
		protected abstract SkinnablePickerFromValuesControl CreatePickerControl(ITypeDescriptorContext context, object value);
		protected bool IsContextInvalid(ITypeDescriptorContext context) {
			return context == null || context.Instance == null;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if(editorService == null)
				return value;
			using(SkinnablePickerFromValuesControl control = CreatePickerControl(context, value)) {
				control.EditorService = editorService;
				editorService.DropDownControl(control);
				return control.EditValue;
			}
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return IsContextInvalid(context) ? base.GetEditStyle(context) : UITypeEditorEditStyle.DropDown;
		}
	}
}
