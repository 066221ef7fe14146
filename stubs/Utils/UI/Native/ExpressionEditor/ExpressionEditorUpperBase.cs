/*
 * Stand-in for the UI library's base of modal expression editors in a property grid: it builds
 * (or takes from an expression context) the descriptor and settings of the edited expression, runs the editor and returns its result.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.Utils.UI.Native.ExpressionEditor {
	public abstract partial class ExpressionEditorUpperBase : UITypeEditor {
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			IExpressionEditorDescriptor descriptor = (context as ExpressionTypeDescriptorContext)?.Descriptor ?? CreateExpressionEditorDescriptor(context, provider);
			if(descriptor == null)
				return value;
			ExpressionEditorSettingsBase settings = CreateExpressionEditorSettings(context, provider);
			return CreateExpressionEditorRunner(descriptor, provider, settings).Run(value as string ?? string.Empty);
		}
		protected abstract IExpressionEditorDescriptor CreateExpressionEditorDescriptor(ITypeDescriptorContext context, IServiceProvider provider);
		protected abstract ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider);
		protected abstract ExpressionEditorRunner CreateExpressionEditorRunner(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings);
	}
}
