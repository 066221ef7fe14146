/*
 * Calls on a wizard customization service that may be absent: without one the wizards keep their
 * own pages, and no data source is made from the model.
 */
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;

namespace DevExpress.XtraReports.Wizards {
	public static class WizardCustomizationServiceExtensions {
		public static void CustomizeReportWizardSafely(this IWizardCustomizationService service, IWizardCustomization<XtraReportModel> tool) {
			service?.CustomizeReportWizard(tool);
		}
		public static void CustomizeDataSourceWizardSafely(this IWizardCustomizationService service, IWizardCustomization<XtraReportModel> tool) {
			service?.CustomizeDataSourceWizard(tool);
		}
		public static void CreateDataSourceSafely(this IWizardCustomizationService service, IDataSourceModel model, out object dataSource, out string dataMember) {
			dataSource = null;
			dataMember = null;
			if(service != null)
				service.TryCreateDataSource(model, out dataSource, out dataMember);
		}
	}
}
