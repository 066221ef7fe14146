/*
 * Calls into a wizard customization service that may be absent: with no service the wizard keeps
 * its own settings, and no data source is built.
 */
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards {
	public static class WizardCustomizationServiceExtensions {
		public static void CustomizeDataSourceWizardSafely(this IWizardCustomizationService service, IWizardCustomization<XtraReportModel> tool) {
			if(service != null)
				service.CustomizeDataSourceWizard(tool);
		}
		public static void CreateDataSourceSafely(this IWizardCustomizationService service, IDataSourceModel model, out object dataSource, out string dataMember) {
			if(service == null || !service.TryCreateDataSource(model, out dataSource, out dataMember)) {
				dataSource = null;
				dataMember = null;
			}
		}
	}
}
