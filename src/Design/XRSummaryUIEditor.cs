/*
 * Edits a label's summary through a modal dialog and writes the result back in one designer
 * transaction. EditValue checks the data binding service's mode. With no service, or in
 * DataBindings mode, the field-and-summary dialog runs and the label's Text data binding is
 * replaced. Otherwise the expression dialog runs and the BeforePrint Text expression binding is
 * updated. Both paths pass a closure to PerformAction, which shows the form and runs the closure
 * only after OK, between change notifications for Summary and the binding property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms.Design;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class XRSummaryUIEditor : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.Modal;
        }
        /// <summary>
        /// The label is changed in place and the base editor's result is always returned. When the
        /// instance is not an XRLabel, the inner call does nothing.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(context == null || provider == null)
                return base.EditValue(context, provider, value);
            XRLabel label = context.Instance as XRLabel;
            EditValue(label, provider, context);

            return base.EditValue(context, provider, value);
        }

        public void EditValue(XRLabel label, IServiceProvider provider, ITypeDescriptorContext context = null) {
            if (provider == null || label == null)
                return;
            IDataBindingService service = provider.GetService<IDataBindingService>();
            if(service == null || service.Mode == DataBindingMode.DataBindings)
                EditSummaryAndDataBindings(provider, label, context);
            else
                EditSummaryAndExpressions(provider, label);
        }
        void EditSummaryAndExpressions(IServiceProvider provider, XRLabel label) {
            using(XRSummaryExpressionEditorForm form = new XRSummaryExpressionEditorForm(provider, label)) {
                PerformAction(() => {
                    ModifySummary(label.Summary, form);
                    // Any Running value with a nonzero underlying number counts as active, and only
                    // then may ModifyExpression create a missing Text expression.
                    ModifyExpression(label, form.Func, (uint)form.Running != 0);
                }, form, provider, label, "ExpressionBindings");
            }
        }

        void EditSummaryAndDataBindings(IServiceProvider provider, XRLabel label, ITypeDescriptorContext context = null) {
            IDesignerHost host = provider.GetService<IDesignerHost>();
            XRSummary summary = label.Summary;
            // The current Text binding is captured before the dialog opens, so it can seed the
            // field picker and later be removed.
            XRBinding prevBinding = label.DataBindings["Text"];
            DesignBindingFieldNameEditor fieldNameEditor = new DesignBindingFieldNameEditor(host, DesignBindingHelper.CreateDesignBinding(prevBinding));
            
            using(XRSummaryEditorForm form = new XRSummaryEditorForm(fieldNameEditor, summary, host, context)) {
                PerformAction(() => {
                    ModifySummary(summary, form);
                    ModifyBindings(label.DataBindings, prevBinding, fieldNameEditor.DesignBinding);
                }, form, provider, label, "DataBindings");
            }
        }

        /// <summary>
        /// Nothing changes unless an editor service exists and the dialog returns OK. Changing
        /// notifications for both properties come before the action and changed notifications after
        /// it, so undo records the summary and binding edit as one step. Any exception inside
        /// cancels the transaction, which rolls the step back.
        /// </summary>
        static void PerformAction(Action action, System.Windows.Forms.Form form, IServiceProvider provider, object component, string bindingPropertyName) {
            IWindowsFormsEditorService srv = provider.GetService<IWindowsFormsEditorService>();
            if (srv != null && srv.ShowDialog(form) == System.Windows.Forms.DialogResult.OK) {
                IDesignerHost host = provider.GetService<IDesignerHost>();
                DesignerTransaction transaction = host.CreateTransaction("Summary changed");
                IComponentChangeService changeService = provider.GetService<IComponentChangeService>();
                PropertyDescriptor descriptor = Accessor.GetPropertyDescriptor(component, "Summary");
                PropertyDescriptor desriptorBindings = Accessor.GetPropertyDescriptor(component, bindingPropertyName);
                try {
                    changeService.OnComponentChanging(component, descriptor);
                    changeService.OnComponentChanging(component, desriptorBindings);
                    action();
                    changeService.OnComponentChanged(component, descriptor, null, null);
                    changeService.OnComponentChanged(component, desriptorBindings, null, null);
                    transaction.Commit();
                } catch {
                    transaction.Cancel();
                }
            }
        }

        static void ModifySummary(XRSummary summary, XRSummaryEditorForm form) {
            summary.Func = form.Func;
            summary.Running = form.Running;
            summary.FormatString = form.FormatString;
            summary.IgnoreNullValues = form.IgnoreNullValues;
        }
        /// <summary>
        /// The old Text binding is always dropped, and a new one is added only when a data member
        /// was chosen. Clearing the field in the dialog therefore leaves the label without a Text
        /// binding.
        /// </summary>
        static void ModifyBindings(XRBindingCollection dataBindings, XRBinding prevBinding, Data.Browsing.Design.DesignBinding designBinding) {
            if(prevBinding != null)
                dataBindings.Remove(prevBinding);
            if(!string.IsNullOrEmpty(designBinding.DataMember))
                dataBindings.Add(new XRBinding("Text", designBinding.DataSource, designBinding.DataMember));
        }

        static void ModifySummary(XRSummary summary, XRSummaryExpressionEditorForm form) {
            summary.Running = form.Running;
            summary.IgnoreNullValues = form.IgnoreNullValues;
            summary.TreatStringsAsNumerics = form.TreatStringsAsNumerics;
        }

        /// <summary>
        /// An existing BeforePrint Text expression is always overwritten, even when the summary is
        /// inactive. A new one is created only when summaryIsActive is true, so an inactive summary
        /// on a label with no Text expression adds nothing.
        /// </summary>
        static void ModifyExpression(XRLabel label, string expression, bool summaryIsActive) {
            var bindings = label.ExpressionBindings;
            var expressions = bindings.GetExpressions("BeforePrint");
            var expressionBinding = expressions.FirstOrDefault(x => x.PropertyName == "Text");
            if(expressionBinding != null)
                expressionBinding.Expression = expression;
            else if(summaryIsActive) {
                bindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            }
        }
    }
}
