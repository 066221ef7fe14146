/*
 * A base class for report expression editors that fixes how the descriptor and runner are built,
 * leaving the form and settings to subclasses. The descriptor comes from the context's
 * expression-editor component and the designer host, through SafeCreate. The runner wraps a
 * ReportExpressionEditorBootstrapper built from that descriptor, the service provider and the
 * settings, plus the descriptor's component.
 */
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design {
    public abstract class XRExpressionEditorBase : ExpressionEditorUpperBase {
        protected override IExpressionEditorDescriptor CreateExpressionEditorDescriptor(ITypeDescriptorContext context, IServiceProvider provider) {
            return DelegateExpressionEditorDescriptorHelper.SafeCreate(context.GetExpressionEditorComponent(), provider.GetService<IDesignerHost>());
        }
        protected static XtraReportBase GetReport(IDesignerHost host) {
            // Returns null when there is no host or when its root component is not an
            // XtraReportBase.
            return host?.RootComponent as XtraReportBase;
        }
        protected override ExpressionEditorRunner CreateExpressionEditorRunner(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettingsBase settings) {
            // The settings are cast to ExpressionEditorSettings, so CreateExpressionEditorSettings
            // must return that type, as both subclasses here do; any other type throws
            // InvalidCastException.
            return new ReportExpressionEditorRunner(new ReportExpressionEditorBootstrapper(descriptorInstance, serviceProvider, (ExpressionEditorSettings)settings), descriptorInstance.Component);
        }
    }
}
