/*
 * A tree controller used inside expression editing rather than from a property drop-down. Its
 * Start passes no editor service to the base, and CloseDropDown is overridden to do nothing, so
 * picking a node closes nothing.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    class XRControlTreeViewExpressionController : XRControlTreeViewController {
        public XRControlTreeViewExpressionController(IServiceProvider serviceProvider) : base(serviceProvider) { }
        public void Start(ITypeDescriptorContext context, XRControl editValue) {
            Start(context, null, editValue);
        }
        /// <summary>
        /// Left empty on purpose, because no drop-down is open when this controller is used.
        /// </summary>
        protected override void CloseDropDown() {
        }
    }
}
