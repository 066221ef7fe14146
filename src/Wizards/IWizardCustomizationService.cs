/*
 * Wizard hooks. Callers can customize the report wizard and the data source wizard, then try to
 * build a data source from a model, then try to create a report in a designer host from the report
 * model and that data. Both Try methods return false when they do not act.
 */
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Extensions;
using System.ComponentModel.Design;

namespace DevExpress.XtraReports.Wizards
{
	public interface IWizardCustomizationService
	{
		void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool);
		
		void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool);

		/// <summary>
		/// The out data source and data member match the last two parameters of TryCreateReport.
		/// </summary>
		bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember);

		bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember);
	}
}
