/*
 * Supplies the editor for expression values in the report designer. EditValue finds the edited
 * control and its report, wraps the context with a descriptor for either a cross-tab cell or an
 * ordinary control, and passes on to the base editor. CreateExpressionEditorSettings then derives
 * the result type, property path and event name from that context. TextExpressionEditor differs
 * only in flagging running label summaries.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Utils.Controls;
using DevExpress.Data.Utils;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.Utils.Extensions;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;

namespace DevExpress.XtraReports.Design.Expressions {
    public class ExpressionValueEditor : XRExpressionEditorBase {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            var control = GetControl(context);
            // The report comes from the control first, then from the primary selection's control,
            // then from the designer host; provider must be non-null here.
            var report = control?.Report ?? GetReport((ISelectionService)provider.GetService(typeof(ISelectionService))) ?? GetReport(context.Container as IDesignerHost);
            // Without both a report and an XRControl, the base editor is skipped and the incoming
            // value is returned unchanged.
            if (report != null && control != null) {
                var cellControl = control as XRCrossTabCell;
                // A cross-tab cell gets its own descriptor; any other control gets a report
                // descriptor tied to the report and the control.
                IExpressionEditorDescriptor editorDescriptor = cellControl == null
                    ? new ReportExpressionEditorDescriptor(report, control)
                    : new CrossTabExpressionEditorDescriptor(cellControl);
                context = new ExpressionTypeDescriptorContext(context, editorDescriptor);
                return base.EditValue(context, provider, value);
            }
            return value;
        }

        static XRControl GetControl(ITypeDescriptorContext context) {
            var component = context.GetExpressionEditorComponent();
            return component as XRControl;
        }
        static XtraReportBase GetReport(ISelectionService service) {
            return (service?.PrimarySelection as XRControl)?.Report;
        }

        protected override DevExpress.DataAccess.Native.ExpressionEditor.ExpressionEditorSettingsBase CreateExpressionEditorSettings(ITypeDescriptorContext context, IServiceProvider serviceProvider) {
            var component = context.GetExpressionEditorComponent();


            var control = component as XRControl;
            ExpressionPropertyDescriptor descr = ExpressionPropertyDescriptorHelper.GetExpressionPropertyDescriptor(context.PropertyDescriptor);
            string propertyPath;
            // The result type comes from the control property reached by the expression path. When
            // there is no expression descriptor, no XRControl, or no property at that path, it
            // falls back to SourcePropertyTypeAttribute and then to the grid property's own type.
            Type resultType = GetResultType(descr, control, out propertyPath) ?? GetResultType(context.PropertyDescriptor);
            // Defaults to "BeforePrint" when the grid property is not an expression descriptor.
            string eventName = descr?.EventName ?? "BeforePrint";
            bool isSummary = IsSummary(control as XRLabel, eventName);
            // Expects the data binding service to be present; its Mode is passed on to the editor
            // settings.
            var dataBindingService = context.GetService<IDataBindingService>();
            return ExpressionEditorSettings.CreateForExpressionBinding(resultType, isSummary, propertyPath, eventName, control, dataBindingService.Mode);
        }
        protected virtual Type GetResultType(ExpressionPropertyDescriptor propertyDescriptor, XRControl instance, out string propertyPath) {
            if (instance == null|| propertyDescriptor == null) {
                propertyPath = null;
                return null;
            }
            propertyPath = propertyDescriptor.PropertyPath;
            var propDescriptor = ExpressionBindingHelper.GetProperty(instance, propertyPath);
            return propDescriptor?.PropertyType;
        }
        static Type GetResultType(PropertyDescriptor propertyDescriptor) {
            var attr = propertyDescriptor.Attributes[typeof(SourcePropertyTypeAttribute)] as SourcePropertyTypeAttribute;
            return attr?.SourcePropertyType ?? propertyDescriptor.PropertyType;
        }
        protected virtual bool IsSummary(XRLabel label, string eventName) {
            return false;
        }
    }
    public class TextExpressionEditor : ExpressionValueEditor {
        /// <summary>
        /// A label counts as a summary only when its summary is running and the expression belongs
        /// to BeforePrint; the same label bound in another event is not treated as a summary.
        /// </summary>
        protected override bool IsSummary(XRLabel label, string eventName) {
            return label != null && label.Summary.Running != SummaryRunning.None && eventName == "BeforePrint";
        }
    }
}
