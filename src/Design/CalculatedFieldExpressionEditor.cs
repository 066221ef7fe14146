/*
 * A design-time property editor for a calculated field's expression that runs the shared report
 * expression editor. When the legacy expression-editor setting applies, EditValue first creates a
 * filter from the field and the provider's IDataContextService, and disposes it after the base
 * edit returns, so the filter exists only while the dialog is open. CreateForm builds the
 * calculated-field dialog, and the settings come from the calculated-field preset.
 */
using DevExpress.Data.Browsing.Design;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using static DevExpress.XtraReports.UserDesigner.XRDesignMdiControllerDesignSettings;
namespace DevExpress.XtraReports.Design {
    public class CalculatedFieldExpressionEditor : XRExpressionEditorBase {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            // The "as" cast hands null to the filter factory when the instance is not a
            // CalculatedField. A null from CreateCalculatedFieldFilter is allowed in a using
            // block, and Dispose is then simply not called.
            using(CreateCalculatedFieldFilter(context.Instance as CalculatedField, provider)) {
                return base.EditValue(context, provider, value);
            }
        }
        /// <summary>
        /// Returns null whenever GetUseLegacyExpressionEditorActual is false, so the non-legacy
        /// path creates no filter.
        /// </summary>
        static IDisposable CreateCalculatedFieldFilter(CalculatedField calculatedField, IServiceProvider provider) {
            if(GetUseLegacyExpressionEditorActual(provider))
                return CalculatedFieldFilter.Create(calculatedField, provider.GetService<IDataContextService>());
            return null;
        }
        protected override DevExpress.XtraEditors.Design.ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) {
            // This direct cast throws InvalidCastException if the edited instance is not a
            // CalculatedField.
            return new CalculatedFieldExpressionEditorForm((CalculatedField)instance, designerHost);
        }
        protected override ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider) {
            return ExpressionEditorSettings.CreateForCalculatedField();
        }
    }
}
