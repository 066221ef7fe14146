/*
 * Registers the report's data source, calculated field and parameter commands, and gives the
 * host what these commands ask of it when nothing else gave it: the look and feel their dialogs
 * take and the service that names new components.
 */
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Serialization;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase : ILookAndFeelService {
		UserLookAndFeel ILookAndFeelService.LookAndFeel { get { return fDesignerHost.GetLookAndFeel(); } }
		partial void AddReportCommands() {
			if(fDesignerHost.GetService(typeof(ILookAndFeelService)) == null)
				fDesignerHost.AddService(typeof(ILookAndFeelService), this);
			if(fDesignerHost.GetService(typeof(INameCreationService)) == null)
				fDesignerHost.AddService(typeof(INameCreationService), new XRNameCreationService());
			commandHandler.AddCommandExecutor(new ReportCommandExecutor(fDesignerHost), null, true, ReportCommands.AddNewDataSource, ReportCommands.ApplyDataSource,
				ReportCommands.AddCalculatedField, ReportCommands.EditCalculatedFields, ReportCommands.RemoveAllCalculatedFields, ReportCommands.AddParameter,
				ReportCommands.EditParameters, ReportCommands.RemoveAllParameters);
		}
	}
}
