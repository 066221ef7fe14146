/*
 * Runs the report wizard on the report open in the designer and builds the report it describes.
 * The new-report wizard and, on a report without a data source, the report wizard verb run the
 * full wizard with its data source pages; the verb on a report with a data source runs the layout
 * pages over that data source. The data source is the report's, or the one the wizard's model
 * holds, or else is made from the model; the host's wizard customization service may build the report itself, otherwise the wizard
 * report builder lays it out in one designer transaction.
 */
using System.ComponentModel.Design;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Builder;
using DevExpress.XtraReports.Wizards.Native;

namespace DevExpress.XtraReports.Design.Commands {
	public class ReportWizardCommandExecutor : CommandExecutorBase {
		public ReportWizardCommandExecutor(IDesignerHost host) : base(host) {
		}
		public override void ExecCommand(CommandID cmdID) {
			object reportDataSource = cmdID == VerbCommands.ReportWizard ? RootReport.DataSource : null;
			XtraReportModel model = reportDataSource != null ?
				new XtraReportModelUIWithDataSource<XtraReportModel>(designerHost, reportDataSource, RootReport).BuildReportModel() :
				new XtraReportModelUIFull<XtraReportModel>(designerHost, designerHost.GetService<IConnectionStorageService>(), RootReport).BuildReportModel();
			if(model == null)
				return;
			object dataSource = reportDataSource ?? model.RealDataSource;
			string dataMember = model.RealDataMember;
			if(dataSource == null && model.ReportType != ReportType.Empty)
				new DataSourceFactory(designerHost).CreateDataSource(model, out dataSource, out dataMember);
			IWizardCustomizationService customizationService = designerHost.GetService<IWizardCustomizationService>();
			if(customizationService != null && customizationService.TryCreateReport(designerHost, model, dataSource, dataMember))
				return;
			DesignerTransaction transaction = designerHost.CreateTransaction(VerbCommands.ReportWizard == cmdID ? "Report Wizard" : "New Report Wizard");
			try {
				new XtraWizardReportBuilder(designerHost, dataSource, dataMember).Build(RootReport, model);
			}
			finally {
				transaction.Commit();
			}
		}
	}
}
