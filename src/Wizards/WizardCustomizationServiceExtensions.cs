/*
 * Calls on a wizard customization service that may be absent: without one the wizards keep their
 * own pages, and the data source is made from the model by default (a data source of the model's
 * kind, a database one on the model's connection, a JSON one on its JSON, an object one on its
 * type) unless the service makes it.
 */
using DevExpress.DataAccess.DataFederation;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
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
			if(service != null && service.TryCreateDataSource(model, out dataSource, out dataMember))
				return;
			dataSource = CreateDefaultDataSource(model);
			dataMember = null;
		}
		static object CreateDefaultDataSource(IDataSourceModel model) {
			switch(model.DataSourceType) {
				case DataSourceType.Sql:
					return new SqlDataSource(model.DataConnection);
				case DataSourceType.Excel:
					return new ExcelDataSource();
				case DataSourceType.Entity:
					return new EFDataSource();
				case DataSourceType.Object:
					return new ObjectDataSource() { ObjectType = model.ObjectType };
				case DataSourceType.Json:
					return new JsonDataSource() { Json = model.Json };
				default:
					return new FederationDataSource();
			}
		}
	}
}
