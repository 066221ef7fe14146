/*
 * Stand-in for the parameter model's editor of a parameter's expression property: it opens the
 * expression editor over the parameter when the adapter allows an expression there, and returns
 * the value unchanged otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.Utils.UI.Native.Parameters {
	public partial class ParameterExpressionEditor : UITypeEditor {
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
			var bootstrapper = new ParameterExpressionEditorBootstrapper(new ParameterExpressionEditorDescriptor(parameter), provider, ExpressionEditorSettings.CreateForParameterExpression(parameter.Type));
			return new ExpressionEditorRunner(bootstrapper).Run(value as string);
		}
	}
}
