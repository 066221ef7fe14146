/*
 * A drill-down editor whose tree is rooted at the report's Detail band. It offers a drop-down
 * whenever the context has an instance.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design {
    class DrillDownReportEditor : DrillDownControlEditorBase {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            if(context == null || context.Instance == null)
                return base.GetEditStyle(context);
            return UITypeEditorEditStyle.DropDown;
        }
        protected override XRControl GetRootControl(XRControl control) {
            // Needs a control that belongs to a report; the root is looked up in that report's
            // bands by BandKind.Detail.
            return control.Report.Bands[BandKind.Detail];
        }
    }
}
