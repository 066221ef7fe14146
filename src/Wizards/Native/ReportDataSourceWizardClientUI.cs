/*
 * The services and options the report's data source wizard runs with, for a wizard model of the
 * given type.
 */
using System.ComponentModel.Design;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;

namespace DevExpress.XtraReports.Wizards.Native {
	/// <summary>
	/// Passes the fifteen constructor arguments to DataSourceWizardClientUI unchanged and in the
	/// same order; the TModel constraint limits the type to XtraReportModel models and adds no
	/// members.
	/// </summary>
	public class ReportDataSourceWizardClientUI<TModel> : DataSourceWizardClientUI where TModel : XtraReportModel {
		/// <summary>
		/// dataSourceNameCreationService and propertyGridServices are typed object and go to the
		/// base as they are.
		/// </summary>
		public ReportDataSourceWizardClientUI(IConnectionStorageService connectionStorageService, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider,
			IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, object dataSourceNameCreationService,
			IDesignerHost designerHost, OperationMode operationMode, DataSourceWizardSettings settings, object propertyGridServices, ExcelSchemaProvider excelSchemaProvider,
			DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService)
			: base(connectionStorageService, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService,
				designerHost, operationMode, settings, propertyGridServices, excelSchemaProvider, dataSourceTypes, customQueryValidator, dataDirectoryPatchingService) {
		}
	}
}
