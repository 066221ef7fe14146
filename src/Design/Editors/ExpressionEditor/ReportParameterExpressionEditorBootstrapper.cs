/*
 * Parameter expression editor bootstrapper that keeps all base registrations and adds a
 * report-specific context factory.
 */
using System;
using DevExpress.Utils.IoC;
using DevExpress.Utils.UI.Native.Parameters;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.DataAccess.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    class ReportParameterExpressionEditorBootstrapper : ParameterExpressionEditorBootstrapper {
        public ReportParameterExpressionEditorBootstrapper(IExpressionEditorDescriptor descriptor, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings)
            : base(descriptor, serviceProvider, settings) {
        }
        protected override void Bootstrap(IntegrityContainer container) {
            base.Bootstrap(container);
            // Contexts built through this factory receive the report customization that
            // ExpressionEditorContextFactory applies.
            container.RegisterType<ExpressionEditorContextFactoryBase, ReportParameterExpressionEditorContextFactory>();
        }
    }
}
