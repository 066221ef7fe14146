/*
 * Stand-in for the data layer's set of services and options a data source wizard runs with.
 */
using System.ComponentModel.Design;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.UI.Native.DataFederation;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Entity.ProjectModel;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DataSourceWizardClientUI {
		/// <summary>
		/// This stub drops the name-creation service and the property grid services passed in and
		/// offers no property for either, while the library's client keeps both and exposes them as
		/// properties.
		/// </summary>
		public DataSourceWizardClientUI(IConnectionStorageService connectionStorageService, IParameterService parameterService, ISolutionTypesProvider solutionTypesProvider,
			IConnectionStringsProvider connectionStringsProvider, IDBSchemaProvider dbSchemaProvider, IDBSchemaProviderEx dbSchemaProviderEx, object dataSourceNameCreationService,
			IDesignerHost designerHost, OperationMode operationMode, DataSourceWizardSettings settings, object propertyGridServices, ExcelSchemaProvider excelSchemaProvider,
			DataSourceTypes dataSourceTypes, ICustomQueryValidator customQueryValidator, IDataDirectoryPatchingService dataDirectoryPatchingService) {
			ConnectionStorageService = connectionStorageService;
			ParameterService = parameterService;
			SolutionTypesProvider = solutionTypesProvider;
			ConnectionStringsProvider = connectionStringsProvider;
			DBSchemaProvider = dbSchemaProvider;
			DBSchemaProviderEx = dbSchemaProviderEx;
			DesignerHost = designerHost;
			OperationMode = operationMode;
			Settings = settings;
			ExcelSchemaProvider = excelSchemaProvider;
			DataSourceTypes = dataSourceTypes;
			CustomQueryValidator = customQueryValidator;
			DataDirectoryPatchingService = dataDirectoryPatchingService;
		}
		public IConnectionStorageService ConnectionStorageService { get; private set; }
		public IParameterService ParameterService { get; private set; }
		public ISolutionTypesProvider SolutionTypesProvider { get; private set; }
		public IConnectionStringsProvider ConnectionStringsProvider { get; private set; }
		public IDBSchemaProvider DBSchemaProvider { get; private set; }
		public IDBSchemaProviderEx DBSchemaProviderEx { get; private set; }
		public IDesignerHost DesignerHost { get; private set; }
		public OperationMode OperationMode { get; private set; }
		public DataSourceWizardSettings Settings { get; private set; }
		public ExcelSchemaProvider ExcelSchemaProvider { get; private set; }
		public DataSourceTypes DataSourceTypes { get; set; }
		public ICustomQueryValidator CustomQueryValidator { get; private set; }
		public IDataDirectoryPatchingService DataDirectoryPatchingService { get; private set; }
		public IRepositoryItemsProvider RepositoryItemsProvider { get; set; }
		public SqlWizardOptions Options { get; set; }
		public EFWizardOptions EFOptions { get; set; }
		public IJsonConnectionStorageService JsonConnectionStorageService { get; set; }
		public DesignFederatedDataSourceProvider DataSourcesProvider { get; set; }
	}
}
