/*
 * Context factory for parameter expressions that builds the base context and then applies the
 * report customization to it.
 */
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    class ReportParameterExpressionEditorContextFactory : ExpressionEditorContextFactoryBase {
        public ReportParameterExpressionEditorContextFactory(ICriteriaOperatorValidatorProvider criteriaOperatorValidatorProvider, ExpressionEditorSettingsBase settings, IExpressionEditorColorProvider colorProvider)
            : base(criteriaOperatorValidatorProvider, settings, colorProvider) {
        }
        public override ExpressionEditorContext Create() {
            var context = base.Create();
            // The customization call's result is unused, so its effect must land on this same
            // context object, which is then returned.
            ExpressionEditorContextFactory.CustomizeContextCore(context);
            return context;
        }
    }
}
