/*
 * Stand-in for the expression editor's bootstrapper of parameter expressions: the parameter
 * dialog as view.
 */
using System;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.DataAccess.UI.Native.ExpressionEditor;
using DevExpress.Utils.IoC;
using DevExpress.XtraReports.Expressions.Native;

namespace DevExpress.Utils.UI.Native.Parameters {
	public partial class ParameterExpressionEditorBootstrapper : ExpressionEditorBootstrapperBase {
		public ParameterExpressionEditorBootstrapper(IExpressionEditorDescriptor descriptor, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings)
			: base(descriptor, serviceProvider, settings) {
		}
		protected override void Bootstrap(IntegrityContainer container) {
			base.Bootstrap(container);
			container.RegisterType<IExpressionEditorView, ParameterExpressionEditorView>();
		}
	}
}
