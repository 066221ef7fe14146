/*
 * Stand-in for the UI library's base of modal expression editors in a property grid: it builds
 * (or takes from an expression context) the descriptor and settings of the edited expression, runs the editor and returns its result.
 * With no descriptor, the editor's own form edits the expression, when the editor makes one.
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
			IExpressionEditorDescriptor descriptor = (context as ExpressionTypeDescriptorContext)?.Descriptor ?? CreateExpressionEditorDescriptor(context, provider);
			if(descriptor == null)
				return EditInForm(context, provider, value);
			ExpressionEditorSettingsBase settings = CreateExpressionEditorSettings(context, provider);
			return CreateExpressionEditorRunner(descriptor, provider, settings).Run(value as string ?? string.Empty);
		}
		object EditInForm(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			using(ExpressionEditorForm form = CreateForm(context?.Instance, provider?.GetService(typeof(IDesignerHost)) as IDesignerHost, value)) {
				if(form == null)
					return value;
				var editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				DialogResult result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
				return result == DialogResult.OK ? form.Expression : value;
			}
		}
		protected abstract IExpressionEditorDescriptor CreateExpressionEditorDescriptor(ITypeDescriptorContext context, IServiceProvider provider);
		protected abstract ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider);
		protected abstract ExpressionEditorRunner CreateExpressionEditorRunner(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings);
		protected virtual ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) {
			return null;
		}
	}
}
