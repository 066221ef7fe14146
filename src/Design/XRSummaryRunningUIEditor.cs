/*
 * Lets the user pick a summary's Running value from a drop-down of enum names and applies a change
 * as one undoable designer transaction. The picker is seeded with the current value's name. After
 * the drop-down closes, a different name that is in the list is converted back to SummaryRunning
 * and written to the label's Summary. In expression mode the BeforePrint Text expression is then
 * rewritten, so switching running on wraps it in a sum and switching it off unwraps it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms.Design;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class XRSummaryRunningUIEditor : UITypeEditor {
        /// <summary>
        /// The XRSummary is changed in place, so the incoming value object is returned on every
        /// path, including when nothing was picked.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if (provider == null)
                return value;
            XRSummary summary = value as XRSummary;
            if (summary == null)
                return value;
            XRLabel label = context.Instance as XRLabel;
            if (label == null)
                return value;
            SummaryRunning currentValue = summary.Running;
            EnumPicker editor = new EnumPicker(typeof(SummaryRunning)) { SelectionMode = System.Windows.Forms.SelectionMode.One };
            IWindowsFormsEditorService service = provider.GetService<IWindowsFormsEditorService>();
            try {
                var item = editor.GetItemNameForValue(context, currentValue);
                editor.Start(context, service, item);
                service.DropDownControl(editor);
                // Closing the drop-down without a new choice leaves ItemName equal to the starting
                // name, so nothing is written. The Items check keeps a name that is not in the
                // list from reaching the converter.
                if(item != editor.ItemName && editor.Items.Contains(editor.ItemName)) {
                    SummaryRunning newValue = (SummaryRunning)editor.GetValueForItemName(context, editor.ItemName);
                    IComponentChangeService changeService = provider.GetService<IComponentChangeService>();
                    IDesignerHost host = provider.GetService<IDesignerHost>();
                    PropertyDescriptor descriptor = Accessor.GetPropertyDescriptor(label, "Summary");
                    PropertyDescriptor bindingDescriptor = Accessor.GetPropertyDescriptor(label, "ExpressionBindings");

                    DesignerTransaction transaction = host.CreateTransaction("Summary changed");
                    try {
                        changeService.OnComponentChanging(label, descriptor);
                        ModifySummary(label, newValue);
                        changeService.OnComponentChanged(label, descriptor, null, null);

                        // The Summary change is always notified on its own. The expression binding
                        // is only touched and notified when the binding service reports a mode
                        // with expressions.
                        if(IsExpressionMode(provider)) {
                            changeService.OnComponentChanging(label, bindingDescriptor);
                            ModifyExpression(label, newValue);
                            changeService.OnComponentChanged(label, bindingDescriptor, null, null);
                        }
                        transaction.Commit();
                    }
                    catch {
                        // A failure after the transaction starts cancels it, which undoes what was
                        // already applied.
                        transaction.Cancel();
                    }
                }
            } catch {
            } finally {
                // Runs whether or not the drop-down or the changes threw; those exceptions are not
                // rethrown.
                editor.End();
            }
            return value;
        }

        static bool IsExpressionMode(IServiceProvider provider) {
            IDataBindingService service = provider.GetService<IDataBindingService>();
            return service != null && service.Mode.HasExpressions();
        }

        static void ModifySummary(XRLabel label, SummaryRunning newValue) {
            label.Summary.Running = newValue;
        }

        /// <summary>
        /// With no Text expression, a non-None value adds one that counts rows, sumCount(). With an
        /// existing expression, a non-None value wraps it when the helper reports it consists of
        /// arguments: [Price] becomes sumSum([Price]). None replaces it with the arguments the
        /// helper extracts. Any other case leaves the expression unchanged.
        /// </summary>
        static void ModifyExpression(XRLabel label, SummaryRunning value) {
            var bindings = label.ExpressionBindings;
            var expressions = bindings.GetExpressions("BeforePrint");
            var defaultExpression = expressions.FirstOrDefault(x => x.PropertyName == "Text");
            
            if(defaultExpression == null) {
                if(value != SummaryRunning.None) {
                    defaultExpression = new ExpressionBinding("BeforePrint", "Text", CreateSumCountExpression());
                    bindings.Add(defaultExpression); 
                }                
            }
            else {
                string arguments;
                XRLabelDesignerActionList1.FunctionArgsHelper helper = 
                    new XRLabelDesignerActionList1.FunctionArgsHelper(CriteriaOperator.TryParse(defaultExpression.Expression));
                if(value != SummaryRunning.None && helper.ConsistsOfArgs())
                    defaultExpression.Expression = CreateSumSumExpression(defaultExpression.Expression);
                else if(value == SummaryRunning.None && helper.TryExtractArgs(out arguments))
                    defaultExpression.Expression = arguments;
            }
        }
        /// <summary>
        /// Enum values concatenate as their names, so this yields sumCount().
        /// </summary>
        static string CreateSumCountExpression() {
            return "sum" + SummaryFunc.Count + "()";
        }
        static string CreateSumSumExpression(string expression) {
            return "sum" + SummaryFunc.Sum + "(" + expression + ")";
        }

        /// <summary>
        /// Without an instance the base style is used, so no drop-down is offered.
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if(context == null || context.Instance == null)
                return base.GetEditStyle(context);
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
