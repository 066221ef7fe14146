/*
 * Stand-in for the reporting engine's report wizard client: the data source wizard's services plus
 * the report wizard's settings and the factory that makes the data source the report's fields come
 * from. After its data source pages the report wizard goes on to the report's fields.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;
using DevExpress.XtraReports.Wizards.Presenters;

namespace DevExpress.XtraReports.Wizards {
	public partial class XtraReportWizardClient<TModel> : DataSourceWizardClientUI where TModel : ReportModel, IDataSourceModel {
		public XtraReportWizardClient(IConnectionStorageService connectionStorageService, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider,
			IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx)
			: this(connectionStorageService, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, null, OperationMode.Both, null, null, null,
				new DataSourceTypes(Enum.GetValues(typeof(DataSourceType)).Cast<DataSourceType>()), null, null) {
		}
		public XtraReportWizardClient(IConnectionStorageService connectionStorageService, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider,
			IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, object dataSourceNameCreationService,
			IServiceProvider serviceProvider, OperationMode operationMode, DataSourceWizardSettings settings, object propertyGridServices, ExcelSchemaProvider excelSchemaProvider,
			DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService)
			: base(connectionStorageService, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, dataSourceNameCreationService,
				serviceProvider != null ? (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost)) : null, operationMode, settings, propertyGridServices, excelSchemaProvider,
				dataSourceTypes, customQueryValidator, dataDirectoryPatchingService) {
		}
		public ReportWizardSettings ReportWizardSettings { get; set; }
		public IDataSourceFactory DataSourceFactory { get; set; }
		internal override Type GetPageAfterDataSource() {
			return typeof(ChooseColumnsPage<TModel>);
		}
	}
}
