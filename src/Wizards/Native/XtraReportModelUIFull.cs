/*
 * Runs the full report wizard, which starts on the report type page and offers every data source
 * type. CreateClient collects the data-access services it needs from the IServiceProvider. When
 * the solution types, connection strings, JSON connection storage or connection storage are
 * missing, it substitutes built-in defaults; every other service is passed on as found, possibly
 * null. CreateDefaultRuntimeSolutionTypesProvider supplies the entry assembly's types when the
 * host offers no type provider.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using DevExpress.DataAccess.Native;
    using DevExpress.DataAccess.Native.EntityFramework;
    using DevExpress.DataAccess.Native.Sql;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Design;
    using DevExpress.DataAccess.UI.Native;
    using DevExpress.DataAccess.UI.Native.EntityFramework;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.UI.Wizard.Services;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Model;
    using DevExpress.DataAccess.Wizard.Native;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.Entity.ProjectModel;
    using DevExpress.Xpo;
    using System;
    using DevExpress.Data.Utils;
    using DevExpress.Data.Entity;
    using DevExpress.DataAccess.Excel;
    using DevExpress.Data.Browsing;
    using DevExpress.XtraReports.Native.Data;
    using DevExpress.XtraReports.UI;
    using DevExpress.DataAccess.Native.Data;
    using DevExpress.Xpo.DB;
    using System.Linq;
    
    public class XtraReportModelUIFull<TWizardModel> : XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
        /// <summary>
        /// May be null; CreateClient then uses a new ConnectionStorageService.
        /// </summary>
        protected IConnectionStorageService ConnectionStorageService { get; }

        public XtraReportModelUIFull(IServiceProvider serviceProvider, IConnectionStorageService connectionStorageService) : this(serviceProvider, connectionStorageService, null) { }

        public XtraReportModelUIFull(IServiceProvider serviceProvider, IConnectionStorageService connectionStorageService, XtraReport report) : base(serviceProvider, report) {
            ConnectionStorageService = connectionStorageService;
        }

        protected override DataSourceWizardRunnerBase<TWizardModel> CreateRunner(IWizardRunnerContext wizardRunnerContext) {
            // The runner reuses the context built by the base class, so it shares the designer's
            // look-and-feel and dialog owner.
            return new XtraReportWizardRunner<TWizardModel>(wizardRunnerContext);
        }

        protected override XtraReportWizardClient<TWizardModel> CreateClient() {
            ISolutionTypesProvider solutionTypesProvider = ServiceProvider.GetService<ISolutionTypesProvider>();
            if(solutionTypesProvider == null) {
                solutionTypesProvider = CreateDefaultRuntimeSolutionTypesProvider();
            }

            IParameterService parameterService = ServiceProvider.GetService<IParameterService>();
            IConnectionStringsProvider connectionStringsProvider = ServiceProvider.GetService<IConnectionStringsProvider>();
            if(connectionStringsProvider == null) {
                connectionStringsProvider = new RuntimeConnectionStringsProvider();
            }

            IDBSchemaProvider dbSchemaProvider = ServiceProvider.GetService<IDBSchemaProvider>();
            IJsonConnectionStorageService jsonConnectionStorageService = ServiceProvider.GetService<IJsonConnectionStorageService>();

            if(jsonConnectionStorageService == null) {
                jsonConnectionStorageService = new JsonConnectionStorageService();
            }

            IDBSchemaProviderEx dbSchemaProviderEx = ServiceProvider.GetService<IDBSchemaProviderEx>();

            IRepositoryItemsProvider repositoryItemsProvider = ServiceProvider.GetService<IRepositoryItemsProvider>();
            // These options are fetched again on each CreateClient call, so each wizard run sees
            // the services as they are at that moment.
            SqlWizardOptions options = SqlWizardOptionsHelper.GetSqlWizardOptions(ServiceProvider);
            IEFWizardOptionsProvider efWizardOptionsProvider = ServiceProvider.GetService<IEFWizardOptionsProvider>();
            // Without an IEFWizardOptionsProvider, the Entity Framework options fall back to None.
            EFWizardOptions efOptions = efWizardOptionsProvider != null ? efWizardOptionsProvider.EFWizardOptions : EFWizardOptions.None;
            ICustomQueryValidator customQueryValidator = ServiceProvider.GetService<ICustomQueryValidator>();
            DataSourceWizardSettings wizardSettings = DataSourceWizardSettingsHelper.GetDataSourceWizardSettings(ServiceProvider);
            DataSourceFactory dataSourceFactory = new DataSourceFactory(ServiceProvider);
            IDataDirectoryPatchingService dataDirectoryPatchingService = ServiceProvider.GetService<IDataDirectoryPatchingService>();
            // OperationMode.Both and XRDataSourceType.AllEx are fixed here. Services that have no
            // fallback, such as the parameter service and the schema providers, are passed through
            // even when they are null.
            return new XtraReportWizardClient<TWizardModel>(ConnectionStorageService ?? new ConnectionStorageService(), parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, ServiceProvider,
                DataAccess.Wizard.OperationMode.Both, wizardSettings, null, new ExcelSchemaProvider(), XRDataSourceType.AllEx, customQueryValidator, dataDirectoryPatchingService) {
                RepositoryItemsProvider = repositoryItemsProvider,
                Options = options,
                EFOptions = efOptions,
                DataSourceFactory = dataSourceFactory,
                JsonConnectionStorageService = jsonConnectionStorageService,
            };
        }

        protected static RuntimeSolutionTypesProvider CreateDefaultRuntimeSolutionTypesProvider() {
            // The closed generic type is used only to reach this assembly, so the token is the
            // same for every TWizardModel.
            byte[] key = typeof(XtraReportModelUIFull<XtraReportModel>).Assembly.GetName().GetPublicKeyToken();
            // The type scan runs lazily, when the provider invokes the delegate. It keeps only
            // entry-assembly types whose assembly public key token differs from this library's,
            // which leaves out types from assemblies signed with the same key.
            return new RuntimeSolutionTypesProvider(() => EntityServiceHelper.GetTypes(System.Reflection.Assembly.GetEntryAssembly(), type => !key.SequenceEqual(type.Assembly.GetName().GetPublicKeyToken())));
        }
    }
}
