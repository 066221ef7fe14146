/*
 * Finds the report whose data a field-name property refers to: the report of the edited control,
 * else the report of the control selected in the designer, else the report being designed.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public static class GroupFieldHelper {
		public static XtraReportBase GetReport(ITypeDescriptorContext context) {
			XtraReportBase report = GetReport(context != null ? context.Instance as XRControl : null);
			if(report != null || context == null)
				return report;
			ISelectionService selectionService = context.GetService(typeof(ISelectionService)) as ISelectionService;
			report = GetReport(selectionService != null ? selectionService.PrimarySelection as XRControl : null);
			if(report != null)
				return report;
			IDesignerHost host = context.GetService(typeof(IDesignerHost)) as IDesignerHost;
			return host != null ? host.RootComponent as XtraReportBase : null;
		}
		static XtraReportBase GetReport(XRControl control) {
			return control as XtraReportBase ?? (control != null ? control.Report : null);
		}
	}
}
