/*
 * An abstract drop-down editor that shows a tree of report controls under a root chosen by the
 * subclass and returns the control the user picks. EditValue gets the Windows Forms editor service
 * and builds a controller and an XRControlTreeView. It starts the controller with the current
 * value, shows the tree modally, and returns the controller's EditValue. Subclasses supply
 * GetRootControl and may replace CreateController to change filtering or sorting.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    abstract class DrillDownControlEditorBase : UITypeEditor {
        protected abstract XRControl GetRootControl(XRControl control);
        public override bool IsDropDownResizable { get { return true; } }
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(provider != null && context != null) {
                IWindowsFormsEditorService wfes = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
                XRControl control = GetRootControl(context.Instance as XRControl);
                if(wfes != null && control != null) {
                    using(XRControlTreeViewController controller = CreateController(provider, control)) {
                        // Vetoes a change whenever the controller's EditValue is a SubBand or is
                        // the root control itself, so neither can be chosen.
                        CancelEventHandler handler = (s, e) => {
                            if((controller.EditValue != null && controller.EditValue is SubBand) || control == controller.EditValue)
                                e.Cancel = true;
                        };
                        controller.EditValueChanging += handler;
                        XRControlTreeView treeView = new XRControlTreeView(provider);
                        // The finally block detaches the handler and disposes the tree view even
                        // if showing the drop-down throws. After that, the using block disposes
                        // the controller.
                        try {
                            controller.CaptureTreeList(treeView);
                            controller.Start(context, wfes, value as XRControl);
                            // DropDownControl blocks until the drop-down closes, so the EditValue
                            // read next reflects the user's choice.
                            wfes.DropDownControl(treeView);
                            return controller.EditValue;
                        } finally {
                            controller.EditValueChanging -= handler;
                            treeView.Dispose();
                        }
                    }
                }
            }
            // If there is no provider, context, editor service or root control, the original value
            // is returned unchanged.
            return value;
        }
        protected virtual XRControlTreeViewController CreateController(IServiceProvider provider, XRControl control) {
            return new DrillDownController(provider, control);
        }
    }
}
