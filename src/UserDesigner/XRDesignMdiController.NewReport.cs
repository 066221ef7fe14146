/*
 * The new-report command of each design panel the controller opens: it opens the default report
 * that the controller's report type service gives, through the design form when there is one so
 * that its tool windows follow the new panel.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner {
	public partial class XRDesignMdiController {
		void AddNewReportCommand(XRDesignPanel panel) {
			panel.GetService<IMenuCommandService>()?.AddCommand(new MenuCommand((sender, e) => OpenNewReport(), UICommands.NewReport));
		}
		void OpenNewReport() {
			XtraReport report = ((ReportTypeService)GetService(typeof(ReportTypeService))).GetDefaultReport();
			IDesignForm form = Form as IDesignForm;
			if(form != null)
				form.OpenReport(report);
			else
				OpenReport(report);
		}
	}
}
