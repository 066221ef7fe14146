/*
 * A drop-down editor that picks a drill-down control for a band. The drop-down is offered only for
 * a DetailBand that prints hierarchical data, or for a band whose previous band is a
 * GroupHeaderBand. GetRootControl follows the same two rules to choose the tree's root: the detail
 * band itself, or that preceding group header. The controller sorts with
 * ReportExplorerControllerBase.ComponentComparer instead of the base class's default comparer.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    class DrillDownBandEditor : DrillDownControlEditorBase {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if(!GetDrillDownControlEnabled(context))
                return base.GetEditStyle(context);
            return UITypeEditorEditStyle.DropDown;
        }
        bool GetDrillDownControlEnabled(ITypeDescriptorContext context) {
            // A missing context or instance falls back to the base edit style.
            if(context == null || context.Instance == null)
                return false;
            DevExpress.XtraReports.UI.Band band = context.Instance as DevExpress.XtraReports.UI.Band;
            if(band is DevExpress.XtraReports.UI.DetailBand && ((DevExpress.XtraReports.UI.DetailBand)band).CanPrintHierarchicalData)
                return true;
            // For a non-band instance, the null-conditional gives null, and the "is" test yields
            // false.
            return band?.GetPreviousBand() is DevExpress.XtraReports.UI.GroupHeaderBand;
        }
        protected override DevExpress.XtraReports.UI.XRControl GetRootControl(DevExpress.XtraReports.UI.XRControl control) {
            if(control is DevExpress.XtraReports.UI.DetailBand && ((DevExpress.XtraReports.UI.DetailBand)control).CanPrintHierarchicalData)
                return control;
            DevExpress.XtraReports.UI.Band band = control as DevExpress.XtraReports.UI.Band;
            // A non-band control, or a previous band that is not a group header, gives null, and
            // the base EditValue then returns the value unchanged.
            return (control is DevExpress.XtraReports.UI.Band ? band.GetPreviousBand() : null) as DevExpress.XtraReports.UI.GroupHeaderBand;
        }
        protected override XRControlTreeViewController CreateController(IServiceProvider provider, DevExpress.XtraReports.UI.XRControl control) {
            return new DrillDownController(provider, control, new ReportExplorerControllerBase.ComponentComparer());
        }
    }
}
