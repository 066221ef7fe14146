/*
 * Stand-in for the UI suite's drop-down type-pick editor: it drops down a panel holding a picker
 * tree, and the value picked there (an instance, a new object of a type, or none) is the result.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace DevExpress.Design.TypePickEditor {
	public abstract partial class TreeViewTypePickEditor : UITypeEditor {
		protected abstract TypePickerTreeView CreateTypePicker(IServiceProvider provider);
		protected abstract TypePickerPanel CreatePickerPanel(TypePickerTreeView picker, IServiceProvider provider);
		public override bool IsDropDownResizable { get { return true; } }
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.DropDown;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IWindowsFormsEditorService editorService = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
			if(editorService == null)
				return value;
			TypePickerTreeView picker = CreateTypePicker(provider);
			using(TypePickerPanel panel = CreatePickerPanel(picker, provider)) {
				picker.Start(context, provider, editorService, value);
				editorService.DropDownControl(panel);
				return picker.End(value);
			}
		}
	}
}
