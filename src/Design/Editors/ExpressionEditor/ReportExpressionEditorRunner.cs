/*
 * Runs the report expression editor for a descriptor and returns the resulting expression string.
 * The static Run builds a report bootstrapper and a runner bound to the descriptor's component,
 * then starts the base run. RunCore wraps that run in a calculated-field filter built from the
 * container's data context service.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.Utils.IoC;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class ReportExpressionEditorRunner : ExpressionEditorRunner {
        readonly object component;
        public static string Run(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, string stringExpression, ExpressionEditorSettings settings) {
            var bootstrapper = new ReportExpressionEditorBootstrapper(descriptorInstance, serviceProvider, settings);
            var runner = new ReportExpressionEditorRunner(bootstrapper, descriptorInstance.Component);
            return runner.Run(stringExpression);
        }
        public ReportExpressionEditorRunner(IExpressionEditorBootstrapper bootstrapper, object component)
            : base(bootstrapper) {
            this.component = component;
        }
        protected override string RunCore(IntegrityContainer container, string expressionString) {
            var service = container.Resolve<IDataContextService>();
            // A component that is not a calculated field passes null to the filter; the using
            // block disposes the filter once the base run returns or throws.
            using(CalculatedFieldFilter.Create(component as CalculatedField, service)) {
                return base.RunCore(container, expressionString);
            }
        }
    }
}
