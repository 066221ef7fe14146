/*
 * Configures the dependency container behind the report expression editor. The constructor takes
 * the designer host, data binding service and customization service from the service provider and
 * fails when the host or binding service is missing. Bootstrap lets the base class register first,
 * then adds report-specific registrations. These include the root report, its calculated fields,
 * image resource ids and the descriptor seen as columns and display-name providers. They also
 * include report versions of the editor control, documentation control, validator and context
 * factory.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.Data.Browsing;
using DevExpress.Data.Browsing.Design;
using DevExpress.Data.Controls.ExpressionEditor;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Data.Utils;
using DevExpress.DataAccess.Native.ExpressionEditor;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.DataAccess.UI.Native.ExpressionEditor;
using DevExpress.Utils;
using DevExpress.Utils.IoC;
using DevExpress.Utils.UI.Native.ExpressionEditor;
using DevExpress.XtraEditors.Design;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Native.Data;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.Design.Editors.ExpressionEditor {
    public class ReportExpressionEditorBootstrapper : ExpressionEditorBootstrapperBase {
        readonly ExpressionEditorSettings settings;
        readonly IDesignerHost designerHost;
        readonly IDataBindingService dataBindingService;
        readonly ReportExpressionEditorCustomizationService customizationService;
        readonly ExpressionFieldNamePickerServices expressionFieldNamePickerServices;

        /// <summary>
        /// Returns null when there is no host or its root is not a report; the bootstrap code below
        /// substitutes empty collections in that case.
        /// </summary>
        XtraReport GetReport() {
            if(designerHost == null) {
                return null;
            }

            return designerHost.RootComponent as XtraReport;
        }

        public ReportExpressionEditorBootstrapper(IExpressionEditorDescriptor descriptorInstance, IServiceProvider serviceProvider, ExpressionEditorSettings settings)
            : base(descriptorInstance, serviceProvider, settings) {
            this.settings = settings;
            designerHost = serviceProvider.GetService<IDesignerHost>();
            dataBindingService = serviceProvider.GetService<IDataBindingService>();
            customizationService = serviceProvider.GetService<ReportExpressionEditorCustomizationService>();
            // The checks run after all lookups, so a missing host or binding service makes
            // construction fail, while a missing customization service is not checked here.
            Guard.ArgumentNotNull(designerHost, nameof(designerHost));
            Guard.ArgumentNotNull(dataBindingService, nameof(dataBindingService));
            expressionFieldNamePickerServices = ExpressionFieldNamePickerServices.Create(serviceProvider);
        }

        protected override void Bootstrap(IntegrityContainer container) {
            base.Bootstrap(container);
            Bootstrap(container, settings);
        }

        void Bootstrap(IntegrityContainer container, ExpressionEditorSettings settings) {
            Guard.ArgumentNotNull(container, nameof(container));
            XtraReport rootComponent = GetReport();
            // Without a report, calculated fields become an empty sequence and image resources an
            // empty array, so neither registration below receives null.
            IEnumerable<ICalculatedField> calculatedFields = rootComponent == null ? Enumerable.Empty<ICalculatedField>() : rootComponent.CalculatedFields;
            // Null or empty ids are dropped: ids "a", "", null, "b" yield the array ["a", "b"].
            string[] resources = rootComponent?.ImageResources.Select(x => x.Id).Where(x => !string.IsNullOrEmpty(x)).ToArray() ?? new string[0];
            container.RegisterInstance(rootComponent);
            container.RegisterType<IExpressionEditorView, ReportsExpressionEditorView>();
            container.RegisterInstance(expressionFieldNamePickerServices);
            // The validator is transient, so each call of the delegate registered next resolves a
            // fresh validator instead of sharing one.
            container.RegisterType<ErrorsEvaluatorCriteriaValidator, ReportsCriteriaOperatorValidator>().AsTransient();
            container.RegisterInstance<Func<ErrorsEvaluatorCriteriaValidator>>(() => container.Resolve<ErrorsEvaluatorCriteriaValidator>());
            container.RegisterInstance(dataBindingService);
            container.RegisterInstance(settings);
            container.RegisterType<IReportStyleSheetProvider, ReportStyleSheetProvider>();
            container.RegisterInstance(calculatedFields);
            container.RegisterInstance<IImageItemContainer>(new ImageItemContainer(resources));
            // The descriptor given to the constructor must implement both interfaces, or these
            // casts throw during bootstrap.
            container.RegisterInstance<IExpressionEditorColumnsProvider>((IExpressionEditorColumnsProvider)Descriptor);
            container.RegisterInstance<IDisplayNamePropertyContainer>((IDisplayNamePropertyContainer)Descriptor);
            container.RegisterType<IDataBrowserPropertyHandler, DataBrowserPropertyHandler>();
            container.RegisterType<ExpressionEditorControl, ReportsExpressionEditorControl>();
            // The view interface is served by casting the resolved editor control, so the control
            // type registered just above must implement it.
            container.RegisterFactory<IReportsExpressionEditorControlView>(x => (IReportsExpressionEditorControlView)x.GetService<ExpressionEditorControl>());
            // With HideReportItems set, null is passed instead of the report when the designer
            // handlers are built.
            container.RegisterInstance(ExpressionEvaluatorFactory.GetDesignerHandlers(settings.HideReportItems ? null : rootComponent));
            container.RegisterType<ExpressionDocumentationControl, ReportsExpressionDocumentationControl>();
            // The cast to the concrete documentation control only holds while that type stays
            // registered for ExpressionDocumentationControl.
            container.RegisterFactory<IReportsExpressionDocumentationControlView>(x => (ReportsExpressionDocumentationControl)x.GetService<ExpressionDocumentationControl>());
            container.RegisterInstance<Func<ExpressionDocumentationControl>>(() => container.Resolve<ExpressionDocumentationControl>());
            container.RegisterType<IExpressionDocumentationControlController, ReportsExpressionDocumentationControlController>();
            container.RegisterInstance<IExpressionEditorCustomizationService>(customizationService);
            container.RegisterType<ExpressionEditorContextFactoryBase, ExpressionEditorContextFactory>();

            // The editor context is produced by resolving the registered context factory and
            // calling its Create, so changing the factory registration changes the context.
            container.RegisterFactory(x => x.GetService<ExpressionEditorContextFactoryBase>().Create());
            // Properties come from the container's data context service with both
            // DataContextOptions flags set to true and a report-specific type service.
            container.RegisterFactory<IPropertiesProvider>(x => new DataSortedPropertiesNativeProvider(x.GetService<IDataContextService>(), new DataContextOptions(true, true), new XRTypeSpecificService()));
        }
    }
}
