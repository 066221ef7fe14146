/*
 * An expression editor for formatting rule conditions. It builds a
 * FormattingRuleConditionEditorForm for the edited FormattingRule and takes its settings from the
 * formatting-rule preset. Descriptor and runner creation come from XRExpressionEditorBase.
 */
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
namespace DevExpress.XtraReports.Design {
    public class FormattingRuleExpressionEditor : XRExpressionEditorBase {
        protected override ExpressionEditorForm CreateForm(object instance, IDesignerHost designerHost, object value) {
            // This direct cast throws InvalidCastException if the instance is not a
            // FormattingRule.
            return new FormattingRuleConditionEditorForm((FormattingRule)instance, designerHost);
        }
        protected override ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider) {
            return ExpressionEditorSettings.CreateForFormattingRule();
        }
    }
}
