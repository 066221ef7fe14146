/*
 * Builds a delegate expression editor descriptor only when the instance is a component, a data
 * container and a display-name container all at once, and the designer's root is a report with a
 * non-null parameter collection. When any check fails, the method returns null rather than
 * throwing.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public static class DelegateExpressionEditorDescriptorHelper {
        public static DelegateExpressionEditorDescriptor SafeCreate(object instance, IDesignerHost designerHost) {
            var component = instance as IComponent;
            if(component == null) {
                return null;
            }

            var container = instance as IDataContainerBase2;
            if(container == null) {
                return null;
            }

            var displayNameProvider = instance as IDisplayNamePropertyContainer;
            if(displayNameProvider == null) {
                return null;
            }

            // A root that is missing or is not a report leaves report null, and the
            // null-conditional access then makes parameters null.
            var report = designerHost.RootComponent as XtraReport;
            var parameters = report?.Parameters;
            if(parameters == null) {
                return null;
            }

            return new DelegateExpressionEditorDescriptor(component, container, displayNameProvider, parameters);
        }
    }
}
