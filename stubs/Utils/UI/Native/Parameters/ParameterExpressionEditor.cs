/*
 * Stand-in for the parameter model's editor of a parameter's expression property (a modal
 * expression editor): it opens the
 * expression editor over the parameter when the adapter allows an expression there, and returns
 * the value unchanged otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Utils.UI.Native.Parameters {
	public partial class ParameterExpressionEditor : ExpressionEditorUpperBase {
		protected virtual IParameterModelAdapter GetParameterAdapter() {
			return null;
		}
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
			return UITypeEditorEditStyle.Modal;
		}
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
			var parameter = context?.Instance as Parameter;
			IParameterModelAdapter adapter = GetParameterAdapter();
			if(parameter == null || provider == null || (adapter != null && !adapter.AllowEditExpression(parameter, context.PropertyDescriptor)))
				return value;
			return CreateExpressionEditorRunner(CreateExpressionEditorDescriptor(context, provider), provider, CreateExpressionEditorSettings(context, provider)).Run(value as string);
		}
		protected override IExpressionEditorDescriptor CreateExpressionEditorDescriptor(ITypeDescriptorContext context, IServiceProvider provider) {
			return new ParameterExpressionEditorDescriptor((Parameter)context.Instance);
		}
		protected override ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider) {
			return ExpressionEditorSettings.CreateForParameterExpression(((Parameter)context.Instance).Type);
		}
		protected override ExpressionEditorRunner CreateExpressionEditorRunner(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings) {
			return new ExpressionEditorRunner(new ParameterExpressionEditorBootstrapper(descriptorInstance, serviceProvider, settings));
		}
	}
}
