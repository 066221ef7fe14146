/*
 * Drives one run of the report wizard from inside a report designer. BuildReportModel gets a
 * runner and a client from the subclass and connects the client to the designer's data sources and
 * wizard settings. It then seeds a fresh model from the report's page setup and data binding mode,
 * and runs the wizard with a customization hook. Services are looked up on each use, except the
 * wizard settings, which are resolved once and cached.
 */
namespace DevExpress.XtraReports.Wizards.Native {
    using DevExpress.DataAccess.UI.Native.DataFederation;
    using DevExpress.DataAccess.UI.Wizard;
    using DevExpress.DataAccess.Wizard;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.LookAndFeel;
    using DevExpress.LookAndFeel.DesignService;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Native;
    using DevExpress.XtraReports.Design;
    using DevExpress.XtraReports.Extensions;
    using DevExpress.XtraReports.UI;
    using System;
    using System.ComponentModel.Design;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    public abstract class XtraReportModelUIBase<TWizardModel> where TWizardModel : XtraReportModel, new() {
        /// <summary>
        /// May be null; the model then keeps its default page settings.
        /// </summary>
        XtraReport report;
        ReportWizardSettings reportWizardSettings;

        protected abstract DataSourceWizardRunnerBase<TWizardModel> CreateRunner(IWizardRunnerContext wizardRunnerContext);
        protected abstract XtraReportWizardClient<TWizardModel> CreateClient();

        protected IServiceProvider ServiceProvider { get; }

        /// <summary>
        /// Resolved lazily: a registered ReportWizardSettings service is used if there is one,
        /// otherwise CreateWizardSettings builds new settings. In both cases the result is cached
        /// for the lifetime of this object.
        /// </summary>
        protected ReportWizardSettings ReportWizardSettings {
            get {
                if(reportWizardSettings == null) {
                    reportWizardSettings = ServiceProvider.GetService<ReportWizardSettings>() ?? CreateWizardSettings();
                }
                return reportWizardSettings;
            }
        }

        public XtraReportModelUIBase(IServiceProvider serviceProvider, XtraReport report) {
            ServiceProvider = serviceProvider;
            this.report = report;
        }

        protected virtual void InitializeReportModel(TWizardModel model) {
            IDataBindingService dataBindingService = ServiceProvider.GetService<IDataBindingService>();
            // Expressions are used unless a data binding service exists and its default mode is
            // Bindings. When there is no service, the model uses expressions.
            model.TryUseExpressions = dataBindingService == null || dataBindingService.DefaultMode != DataBindingMode.Bindings;

            InitModelPageSettingsFromReport(model);
        }

        void InitModelPageSettingsFromReport(TWizardModel model) {
            if(report == null)
                return;
            // HundredthsOfAnInch maps to Inch and TenthsOfAMillimeter to Millimeter. Any other
            // report unit falls back to Pixel.
            model.Unit = report.ReportUnit == ReportUnit.HundredthsOfAnInch ? System.Drawing.GraphicsUnit.Inch : report.ReportUnit == ReportUnit.TenthsOfAMillimeter ? System.Drawing.GraphicsUnit.Millimeter : System.Drawing.GraphicsUnit.Pixel;
            model.PaperKind = report.PaperKind;
            model.Portrait = !report.Landscape;
            // Page size and margins are rescaled from the report's own Dpi to the DPI of the
            // chosen unit. For example, a report measured in hundredths of an inch gets its paper
            // size expressed in inches.
            model.PaperSize = (System.Drawing.SizeF)DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(report.PageSize, report.Dpi, GraphicsDpi.UnitToDpi(model.Unit));
            model.Margins = new DevExpress.XtraPrinting.Drawing.MarginsFloat(DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(report.Margins, report.Dpi, GraphicsDpi.UnitToDpi(model.Unit)));
        }

        public TWizardModel BuildReportModel() {
            // The runner is disposed when the method returns, whatever Run returned.
            using(DataSourceWizardRunnerBase<TWizardModel> wizardRunner = CreateRunner(CreateWizardRunnerContext())) {
                XtraReportWizardClient<TWizardModel> wizardClient = CreateClient();

                wizardClient.DataSourcesProvider = new DesignFederatedDataSourceProvider(ServiceProvider.GetService<IDesignerHost>(), null);
                bool isExistDataSource = wizardClient.DataSourcesProvider.GetDataSources().Count() > 0;
                // Federation is offered only when the designer already holds at least one data
                // source; otherwise it is removed from the client's data source types.
                wizardClient.DataSourceTypes = isExistDataSource ? wizardClient.DataSourceTypes : new DataSourceTypes(wizardClient.DataSourceTypes.Except(
                    new[] { DevExpress.DataAccess.Wizard.Model.DataSourceType.Federation }));
                wizardClient.ReportWizardSettings = ReportWizardSettings;

                IWizardCustomizationService customizationService = ServiceProvider.GetService<IWizardCustomizationService>();

                // The model is seeded before Run, so the wizard pages open with the report's
                // current page setup.
                TWizardModel reportModel = new TWizardModel();
                InitializeReportModel(reportModel);
                // Returns the runner's final model when Run returns true. When Run returns false
                // it returns null, the default for this class-constrained type.
                return wizardRunner.Run(wizardClient, reportModel, customization => CustomizeBuildReportModel(customization, customizationService)) ? wizardRunner.WizardModel : default(TWizardModel);
            }
        }

        protected virtual void CustomizeBuildReportModel(IWizardCustomization<TWizardModel> customization, IWizardCustomizationService customizationService) {
            UrlResolver urlResolver = ServiceProvider.GetService<UrlResolver>() ?? UrlResolver.Instance;
            customization.RegisterInstance(urlResolver);
            customization.RegisterPageView<Views.IConfigureCrossTabPageView, Views.ConfigureCrossTabPageView>();

            // The customization service takes an XtraReportModel customization, so it is called
            // only when this generic customization can be cast to that type. A failed as-cast
            // gives null and the service is skipped.
            IWizardCustomization<XtraReportModel> reportCustomization = customization as IWizardCustomization<XtraReportModel>;
            if(customizationService != null && reportCustomization != null) {
                customizationService.CustomizeReportWizardSafely(reportCustomization);
            }
        }

        ReportWizardSettings CreateWizardSettings() {
            ReportWizardSettings settings = new ReportWizardSettings();

            var designerHost = ServiceProvider.GetService<IDesignerHost>();
            var reportDesigner = designerHost.GetDesigner(designerHost.RootComponent) as ReportDesignerBase;
            // Crosstab is removed when the root report designer uses XRPivotGrid as its default
            // cross-tab control. Template is removed when no ITemplateProvider is registered.
            if (reportDesigner != null && reportDesigner.DefaultCrossTabControl == DefaultCrossTabControl.XRPivotGrid)
                settings.ReportTypes.Remove(ReportType.Crosstab);
            if(designerHost.GetService<ITemplateProvider>() == null)
                settings.ReportTypes.Remove(ReportType.Template);

            return settings;
        }

        IWizardRunnerContext CreateWizardRunnerContext() {
            IUIService uiService = ServiceProvider.GetService<IUIService>();
            // The owner is null when no IUIService is registered.
            IWin32Window owner = uiService?.GetDialogOwnerWindow();
            UserLookAndFeel lookAndFeel = ServiceProvider.GetService<ILookAndFeelService>().LookAndFeel;
            return XtraReportWizardRunnerBase<TWizardModel>.CreateWizardRunnerContext(lookAndFeel, owner);
        }
    }
}
