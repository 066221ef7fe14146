/*
 * Opens the filter string editor for a report and, unless the user cancels, writes the edited
 * filter string back to the report. The editor gets a service container layered over the report's
 * site. If the report has no site, the container is layered over the root report instead. The
 * container adds a UI service for the given owner, and adds a data context service when the
 * wrapped provider has none. The property change is wrapped in a designer transaction and change
 * notifications whenever those services exist.
 */
using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Utils;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.FilterString;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.UserDesigner {
    public static class XRDialogRunner {
        public static DialogResult ShowFilterStringEditorDialog(XtraReportBase report, IWin32Window owner = null) {
            Guard.ArgumentNotNull(report, "report");
            var reportRoot = report.RootReport;
            // A null Site falls through to the root report, so the container always has a parent
            // provider.
            var serviceProvider = Wrap((IServiceProvider)report.Site ?? reportRoot, reportRoot, owner);
            var filterStringEditorHelper = new FilterStringEditorHelper(serviceProvider, report.RootReport, report.RootReport);
            var dialogResult = filterStringEditorHelper.EditFilterString(ReportHelper.GetEffectiveDataSource(report), report.DataMember, report.RootReport, report.FilterString, false);
            // Any result other than Cancel, including None, applies the new filter string.
            if(dialogResult != DialogResult.Cancel)
                SetFilterString(report, filterStringEditorHelper.NewFilterString, serviceProvider.GetService<IDesignerHost>(), serviceProvider.GetService<IComponentChangeService>());
            return dialogResult;
        }
        static IServiceProvider Wrap(IServiceProvider serviceProvider, XtraReport report, IWin32Window owner) {
            var services = new ServiceContainer(serviceProvider);
            if(owner != null)
                services.AddService<IUIService>(new UIService(owner, serviceProvider));
            // The data context service is added only when absent, so a service already supplied by
            // the site is kept.
            if(serviceProvider.GetService<IDataContextService>() == null)
                services.AddService<IDataContextService>(new XRDataContextServiceBase(report));
            return services;
        }
        static void SetFilterString(XtraReportBase report, string newFilterString, IDesignerHost designerHost, IComponentChangeService componentChangeService) {
            // Without a designer host there is no transaction, and the assignment below is applied
            // directly.
            var transaction = designerHost?.CreateTransaction();
            try {
                var property = Accessor.GetPropertyDescriptor(report, "FilterString");
                // The changing and changed calls bracket the assignment, so change listeners get
                // the property with both old and new values.
                componentChangeService?.OnComponentChanging(report, property);
                var oldFilterString = report.FilterString;
                report.FilterString = newFilterString;
                componentChangeService?.OnComponentChanged(report, property, oldFilterString, report.FilterString);
            }
            catch {
                transaction?.Cancel();
                throw;
            }
            finally {
                transaction?.Commit();
            }
        }
    }
}
