/*
 * Stand-in for the expression editor's property editor base: a modal editor that runs the expression
 * editor on a descriptor of the edited component (the one the context carries, or one the editor
 * makes), and falls back to the editor's own form when no descriptor can be made. It returns the
 * accepted expression, or the given value when the user cancels.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public abstract partial class ExpressionEditorUpperBase : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			if(context == null || provider == null)
				return value;
			IExpressionEditorDescriptor descriptor = (context as ExpressionTypeDescriptorContext)?.Descriptor ?? CreateExpressionEditorDescriptor(context, provider);
			if(descriptor == null)
				return EditInForm(context, provider, value);
			ExpressionEditorSettingsBase settings = CreateExpressionEditorSettings(context, provider);
			return CreateExpressionEditorRunner(descriptor, provider, settings).Run(value as string);
		}
		object EditInForm(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			using(ExpressionEditorForm form = CreateForm(context.Instance, provider.GetService(typeof(IDesignerHost)) as IDesignerHost, value)) {
				if(form == null)
					return value;
				var editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				DialogResult result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
				return result == DialogResult.OK ? form.Expression : value;
			}
		}
		protected abstract IExpressionEditorDescriptor CreateExpressionEditorDescriptor(ITypeDescriptorContext context, IServiceProvider provider);
		protected abstract ExpressionEditorRunner CreateExpressionEditorRunner(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings);
		protected abstract ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider);
		protected virtual ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) {
			return null;
		}
	}
}
