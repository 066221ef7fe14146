/*
 * Registers the view types a parameter expression editor uses. These are the report editor control
 * behind its view interface, the parameter editor view, the plain documentation control and a
 * color provider. A delegate that resolves the documentation control from the container is
 * registered as well.
 */
using System;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.Utils.IoC;
using DevExpress.Utils.UI;
using DevExpress.Utils.UI.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    class ReportExpressionEditorViewTypeProvider : IExpressionEditorViewBootstrapper {
        void IExpressionEditorViewBootstrapper.Register(IntegrityContainer container) {
            container.RegisterType<ExpressionEditorControl, ReportsExpressionEditorControl>();
            // The view interface is obtained by casting the resolved editor control, so the
            // control type registered above must implement it.
            container.RegisterFactory<IReportsExpressionEditorControlView>(x => (IReportsExpressionEditorControlView)x.GetService<ExpressionEditorControl>());
            container.RegisterType<DevExpress.Data.Controls.ExpressionEditor.IExpressionEditorView, DevExpress.DataAccess.UI.Native.ExpressionEditor.ParameterExpressionEditorView>();
            container.RegisterType<ExpressionDocumentationControl, ExpressionDocumentationControl>();
            container.RegisterType<DevExpress.Data.Controls.ExpressionEditor.IExpressionEditorColorProvider, DevExpress.DataAccess.UI.Native.ExpressionEditor.ExpressionEditorColorProvider>();
            container.RegisterInstance<Func<ExpressionDocumentationControl>>(() => container.Resolve<ExpressionDocumentationControl>());
        }
    }
}
