/*
 * The report wizard on the root designer: the control its cross-tab reports use, the commands that
 * run it, and the service through which the data wizards create and add report parameters.
 */
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraReports.Design.Commands;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		public DefaultCrossTabControl DefaultCrossTabControl { get; set; }
		partial void AddWizardCommands() {
			if(fDesignerHost.GetService(typeof(IParameterService)) == null)
				fDesignerHost.AddService(typeof(IParameterService), new ParameterService(Report.Parameters, fDesignerHost));
			commandHandler.AddCommandExecutor(new ReportWizardCommandExecutor(fDesignerHost), null, true, VerbCommands.ReportWizard, UICommands.NewReportWizard);
		}
	}
}
