/*
 * Static helpers over an IDesignerHost that commit or detect in-place text editing, decide whether
 * the root report is inherited, find the root type's assembly path, validate report scripts and
 * lock or unlock change notifications. Most methods return a neutral result for a null host.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;

namespace DevExpress.XtraReports.Design {
    static class DesignerHostHelper {
        public static bool IsInplaceEditorActive(IDesignerHost host) {
            if(host == null)
                return false;

            ISelectionService selectionService = host.GetService(typeof(ISelectionService)) as ISelectionService;
            // Only the primary selection is checked, and only a text control designer in in-place
            // editing mode counts.
            XRControl component = (selectionService == null ? null : selectionService.PrimarySelection) as XRControl;
            if(component != null) {
                XRTextControlBaseDesigner componentDesigner = host.GetDesigner(component) as XRTextControlBaseDesigner;
                return componentDesigner != null && componentDesigner.IsInplaceEditingMode;

            }
            return false;
        }

        public static void CommitInplaceEditors(IDesignerHost host) {
            if(host == null)
                return;

            ISelectionService service = host.GetService<ISelectionService>();
            if(service == null)
                return;

            // Every selected component with a text control designer gets its in-place editor
            // committed; other components are skipped.
            foreach(IComponent component in service.GetSelectedComponents()) {
                XRTextControlBaseDesigner componentDesigner = host.GetDesigner(component) as XRTextControlBaseDesigner;
                if(componentDesigner != null)
                    componentDesigner.CommitInplaceEditor();
            }
        }

        public static bool CanClearComponents(IDesignerHost host) {
            if(host == null)
                return false;
            return !ReportIsInherited(host);
        }

        /// <summary>
        /// The host must not be null here; CanClearComponents checks it before calling. Without an
        /// inheritance service the report counts as not inherited; with one, it is inherited when
        /// the root type lacks RootClassAttribute.
        /// </summary>
        public static bool ReportIsInherited(IDesignerHost host) {
            object service = host.GetService(typeof(IInheritanceService));
            if(service == null)
                return false;
            return Attribute.GetCustomAttribute(host.RootComponent.GetType(), typeof(RootClassAttribute)) == null;
        }

        public static string GetRootReference(IDesignerHost host) {
            if(host == null)
                return string.Empty;
            // An empty string is returned when the root type cannot be resolved or resolving it
            // throws.
            try {
                Type type = host.GetType(host.RootComponentClassName);
                return type != null ? type.Assembly.Location : string.Empty;
            } catch {
                return string.Empty;
            }
        }
        public static CompilerErrorCollection ValidateReportScripts(IDesignerHost host) {
            if(host != null) {
                XtraReport report = host.RootComponent as XtraReport;
                // Null is returned when there is no host, the root is not an XtraReport, the
                // report is still loading or it has no script source; otherwise scripts are
                // validated with the root assembly path as a reference.
                if(report != null && !report.ReportIsLoading && !string.IsNullOrEmpty(report.ScriptsSource))
                    return report.ValidateScripts(new[] { GetRootReference(host) });
            }
            return null;
        }
        public static void LockComponentChanged(IDesignerHost host) {
            if(host == null) return;
            // A null result for either service skips just that one; each call should be paired
            // with UnlockComponentChanged.
            var changeService = host.GetService<IComponentChangeService, XRComponentChangeService>();
            changeService?.LockComponentChanged();
            var selService = host.GetService<ISelectionService, XRSelectionService>();
            selService?.LockComponentChanged();
        }
        /// <summary>
        /// Undoes LockComponentChanged on the same two services, each skipped when not available.
        /// </summary>
        public static void UnlockComponentChanged(IDesignerHost host) {
            if(host == null) return;
            var changeService = host.GetService<IComponentChangeService, XRComponentChangeService>();
            changeService?.UnlockComponentChanged();
            var selService = host.GetService<ISelectionService, XRSelectionService>();
            selService?.UnlockComponentChanged();
        }
    }
}
