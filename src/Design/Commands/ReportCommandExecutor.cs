/*
 * Runs report-level designer commands: adding a data source through the data source wizard,
 * applying an existing data source to a control, and adding, editing or clearing calculated fields
 * and parameters. ExecCommand dispatches on the command ID, but only while the lock service lets
 * the root report change. Each change runs inside a designer transaction, with change-service
 * notifications around the edit of the report's collection or the container's property, so the
 * whole command can be undone as one step. After a change, the selection moves to the affected
 * component or to the report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.Data.Entity;
using DevExpress.Data.Utils;
using DevExpress.DataAccess;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Native;
using DevExpress.DataAccess.Native.EntityFramework;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Design;
using DevExpress.DataAccess.UI.Native.DataFederation;
using DevExpress.DataAccess.UI.Native.EntityFramework;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Native;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.DataAccess.Wizard.Views;
using DevExpress.Entity.ProjectModel;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Native;
using DevExpress.XtraReports.Wizards.Views;
using DevExpress.Data;

namespace DevExpress.XtraReports.Design.Commands {
    public class ReportCommandExecutor : CommandExecutorBase {
        /// <summary>
        /// Evaluated on every command, so a report locked after construction blocks later commands.
        /// </summary>
        private bool AllowModifyReport { get { return LockService.GetInstance(designerHost).CanChangeComponent(RootReport); } }
        public ReportCommandExecutor(IDesignerHost host) : base(host) { }
        /// <summary>
        /// Command IDs not listed here are ignored, as is every command while the report cannot be
        /// changed.
        /// </summary>
        public override void ExecCommand(CommandID cmdID) {
            if (AllowModifyReport) {
                if (cmdID == ReportCommands.AddNewDataSource)
                    AddNewDataSource();
                else if(cmdID == ReportCommands.ApplyDataSource)
                    ApplyDataSource();
                else if (cmdID == ReportCommands.AddCalculatedField)
                    AddCalculatedField();
                else if (cmdID == ReportCommands.EditCalculatedFields)
                    EditCalculatedFields();
                else if (cmdID == ReportCommands.RemoveAllCalculatedFields)
                    RemoveAllCalculatedFields();
                else if(cmdID == ReportCommands.AddParameter)
                    AddParameter();
                else if(cmdID == ReportCommands.EditParameters)
                    EditParameters();
                else if(cmdID == ReportCommands.RemoveAllParameters)
                    RemoveAllParameters();
            }
        }
        /// <summary>
        /// Gathers designer services into a wizard client, runs the wizard, and on success adds the
        /// created data source to the designer and binds it to the optional IDataContainer
        /// parameter.
        /// </summary>
        void AddNewDataSource() {
            var lookAndFeel = (ILookAndFeelService)designerHost.GetService(typeof(ILookAndFeelService));
            var uiService = (IUIService)designerHost.GetService(typeof(IUIService));
            // With no IUIService, the wizard gets a null owner window.
            var owner = uiService != null ? uiService.GetDialogOwnerWindow() : null;
            using(var runner = new XtraReportDataSourceWizardRunner(lookAndFeel.LookAndFeel, owner)) {
                var parameterService = (IParameterService)designerHost.GetService(typeof(IParameterService));
                // The types offered to the wizard come from the entry assembly, minus those whose
                // assembly carries the same public key token as this executor's assembly.
                byte[] key = GetType().Assembly.GetName().GetPublicKeyToken();
                ISolutionTypesProvider solutionTypesProvider = new RuntimeSolutionTypesProvider(
                    () => EntityServiceHelper.GetTypes(Assembly.GetEntryAssembly(), type =>
                    {
                        byte[] publicKeyToken = type.Assembly.GetName().GetPublicKeyToken();
                        return !key.SequenceEqual(publicKeyToken);
                    }));
                var federatedDataSourceProvider = new DesignFederatedDataSourceProvider(designerHost, null);
                // The Federation data source type is offered only when the designer already holds
                // at least one federated data source to build on.
                bool federatedDataSourceExists = federatedDataSourceProvider.GetDataSources().Count() > 0;
                var dataSourceTypes = federatedDataSourceExists ? XRDataSourceType.All : new DataSourceTypes(XRDataSourceType.All.Except(new[] { DataSourceType.Federation }));
                // Host services take precedence; the runtime or default implementations are used
                // only when the host supplies none.
                var connectionStringsProvider = designerHost.GetService<IConnectionStringsProvider>() ?? new RuntimeConnectionStringsProvider();
                var connectionStorageService = designerHost.GetService<IConnectionStorageService>() ?? new ConnectionStorageService();
                var jsonConnectionStorageService = designerHost.GetService<IJsonConnectionStorageService>() ?? new JsonConnectionStorageService();
                var dbSchemaProvider = designerHost.GetService<IDBSchemaProvider>();
                var dbSchemaProviderEx = designerHost.GetService<IDBSchemaProviderEx>();
                var repositoryItemsProvider = designerHost.GetService<IRepositoryItemsProvider>() ?? DefaultRepositoryItemsProvider.Instance;
                var options = SqlWizardOptionsHelper.GetSqlWizardOptions(designerHost);
                IEFWizardOptionsProvider eFWizardOptionsProvider = designerHost.GetService<IEFWizardOptionsProvider>();
                // Converted through its integer value; with no provider the options are 0.
                var efWizardOptions = (DevExpress.DataAccess.Wizard.EFWizardOptions)(eFWizardOptionsProvider != null ? (int)eFWizardOptionsProvider.EFWizardOptions : 0);
                var customQueryValidator = designerHost.GetService<ICustomQueryValidator>();
                DataSourceWizardSettings dataSourceWizardSettings = DataSourceWizardSettingsHelper.GetDataSourceWizardSettings(designerHost);
                IDataDirectoryPatchingService dataDirectoryPatchingService = designerHost.GetService<IDataDirectoryPatchingService>();
                var wizardClient = new ReportDataSourceWizardClientUI<XtraReportModel>(connectionStorageService, parameterService, solutionTypesProvider, connectionStringsProvider, dbSchemaProvider, dbSchemaProviderEx, null, designerHost,
                    OperationMode.Both, dataSourceWizardSettings, null, new ExcelSchemaProvider(), dataSourceTypes, customQueryValidator, dataDirectoryPatchingService) {
                        RepositoryItemsProvider = repositoryItemsProvider,
                        Options = options,
                        EFOptions = efWizardOptions,
                        JsonConnectionStorageService = jsonConnectionStorageService,
                        DataSourcesProvider = federatedDataSourceProvider
                    };
                var serv = designerHost.GetService(typeof(IWizardCustomizationService)) as IWizardCustomizationService;
                var dataSourceModel = new XtraReportModel();
                // The callback customizes the wizard before it is shown and is called on a model
                // created fresh for each run.
                if (runner.Run(wizardClient, dataSourceModel, (customization) => {
                    var pages = (DataSourceTypes)customization.Resolve(typeof(DataSourceTypes));
                    // With exactly one allowed data source type, the type-choice page is skipped:
                    // the model is preset to that type and the wizard opens on the page that
                    // follows it, which also depends on whether any SQL connections already exist.
                    if(pages.Count == 1) {
                        var connections = (IEnumerable<SqlDataConnection>)customization.Resolve(typeof(IEnumerable<SqlDataConnection>));
                        var dataSourceType = pages.First();
                        dataSourceModel.DataSourceType = dataSourceType;
                        customization.StartPage = DataSourceTypeHelper.GetNextPageType<DataSourceModel>(dataSourceType, connections.Any(), true);
                    }
                    // The host's resolver wins; the shared instance is the fallback.
                    var urlResolver = (UrlResolver)designerHost.GetService(typeof(UrlResolver)) ?? UrlResolver.Instance;
                    customization.RegisterInstance(urlResolver);
                    customization.RegisterPageView<IChooseObjectConstructorPageView, ChooseObjectConstructorPageViewEx>();
                    serv.CustomizeDataSourceWizardSafely(customization);
                })) {
                    // Runs only when the wizard finishes successfully; the connection is saved
                    // before the data source is created from the same wizard model.
                    DataComponentCreator.SaveConnectionIfShould(runner.WizardModel, connectionStorageService);
                    object dataSource; string dataMember;
                    serv.CreateDataSourceSafely(runner.WizardModel, out dataSource, out dataMember);
                    DesignerTransaction transaction = designerHost.CreateTransaction();
                    try {
                        // A data source that is not an IComponent is not added to the container
                        // but is still assigned below.
                        var dataSourceAsComponent = dataSource as IComponent;
                        if(dataSourceAsComponent != null)
                            designerHost.AddToContainer(dataSourceAsComponent, runner.WizardModel.DataSourceName, false);
                        var container = GetParameter<IDataContainer>();
                        if(container != null) {
                            // Setting the values through property descriptors, rather than
                            // directly, lets the designer observe both property changes.
                            TypeDescriptor.GetProperties(container)["DataSource"].SetValue(container, dataSource);
                            TypeDescriptor.GetProperties(container)["DataMember"].SetValue(container, dataMember);
                        }
                    }
                    catch {
                        transaction.Cancel();
                    } finally {
                        transaction.Commit();
                    }
                }
            }
        }
        /// <summary>
        /// Needs both a data component and a control that is an IDataContainer as parameters;
        /// otherwise it does nothing.
        /// </summary>
        void ApplyDataSource() {
            var dataSource = GetParameter<IDataComponent>();
            IDataContainer container = GetParameter<XRControl>() as IDataContainer;
            if(dataSource == null || container == null) return;
            string desc = string.Format("Set property '{0}'", "DataSource");
            DesignerTransaction transaction = designerHost.CreateTransaction(desc);
            try {
                // An unsited data component is first added to the designer container under its own
                // name, so it becomes part of the design surface before the control refers to it.
                if(((IComponent)dataSource).Site == null)
                    designerHost.AddToContainer((IComponent)dataSource, dataSource.Name, false);
                var property = Accessor.GetPropertyDescriptor(container, "DataSource");
                // The changing and changed notifications around the assignment, with the old
                // value, make the property change undoable within the transaction.
                changeServ.OnComponentChanging(container, property);
                var oldValue = container.DataSource;
                container.DataSource = dataSource;
                changeServ.OnComponentChanged(container, property, oldValue, dataSource);
            } finally {
                transaction.Commit();
            }
            // Runs after the commit, so the selection change is not part of the undo unit.
            selectionServ.SetSelectedComponents(new object[] { container });
        }
        /// <summary>
        /// Creates the field, sites it, adds it and selects it, then opens the calculated field
        /// collection editor on the report, all in one transaction so the addition and any edits
        /// made in the editor undo together.
        /// </summary>
        void AddCalculatedField() {
            string desc = string.Format("Add {0} object", typeof(CalculatedField).Name);
            DesignerTransaction transaction = designerHost.CreateTransaction(desc);
            try {
                var property = Accessor.GetPropertyDescriptor(RootReport, "CalculatedFields");
                changeServ.OnComponentChanging(RootReport, property);
                CalculatedField field = new CalculatedField();
                designerHost.AddToContainer(field);
                RootReport.CalculatedFields.Add(field);
                selectionServ.SetSelectedComponents(new object[] { field });
                EditorContextHelper.EditValue((ComponentDesigner)designerHost.GetDesigner(RootReport), RootReport, "CalculatedFields");
                // Old and new values are passed as null because the collection object itself is
                // unchanged; only its contents differ.
                changeServ.OnComponentChanged(RootReport, property, null, null);
            } finally {
                transaction.Commit();
            }
        }
        void EditCalculatedFields() {
            EditCollection("CalculatedFields");
        }
        void RemoveAllCalculatedFields() {
            // Only fields the lock service allows deleting are removed; locked fields stay.
            var componentForClear = GetComponentsForClear(RootReport.CalculatedFields.Cast<CalculatedField>());
            RemoveAllComponents(componentForClear, "CalculatedFields", ReportStringId.UD_CFDeleted, c => RootReport.CalculatedFields.Remove(c));
        }

        /// <summary>
        /// The new parameter gets a unique name from the name creation service and defaults to the
        /// int type; it is added to the report only if the editor dialog closes with OK.
        /// </summary>
        void AddParameter() {
            var svc = designerHost.GetService<INameCreationService>();
            string newName = svc.CreateName(designerHost.Container, typeof(Parameter));
            Parameter parameter = new Parameter() { Name = newName, Type = typeof(int) };
            var runner = new ParameterEditorFormRunner(designerHost);
            // Names typed in the editor are checked through the same name creation service that
            // produced the default name.
            runner.ValidateName += name => {
                svc.ValidateName(name);
            };
            if(runner.Run(parameter, true) == DialogResult.OK) {
                var helper = new ParameterEditorHelper(this.designerHost);
                // Every component from AllParameters is sited, and the Add callback puts only the
                // top-level parameter into the report's collection.
                helper.AddToContainer(parameter.AllParameters(), RootReport, "Parameters", () => RootReport.Parameters.Add(parameter));
                this.selectionServ.SetSelectedComponents(new object[] { parameter });
            }
        }

        void EditParameters() {
            EditCollection("Parameters");
        }
        void RemoveAllParameters() {
            // Each deletable parameter is expanded through AllParameters, so those components are
            // taken out of the container as well; the Remove callback is then called for each of
            // them.
            var componentsForClear = GetComponentsForClear(RootReport.Parameters.Cast<Parameter>()).SelectMany(p => p.AllParameters()).ToList();
            RemoveAllComponents(componentsForClear, "Parameters", ReportStringId.UD_ParametersDeleted, p => RootReport.Parameters.Remove(p));
        }

        /// <summary>
        /// Shared by the edit commands: opens the report property's editor inside a transaction, so
        /// everything changed in the editor undoes as one step.
        /// </summary>
        void EditCollection(string collectionName) {
            string desc = string.Format("{0} {1}", "Change", collectionName);
            DesignerTransaction transaction = designerHost.CreateTransaction(desc);
            try {
                var property = Accessor.GetPropertyDescriptor(RootReport, collectionName);
                changeServ.OnComponentChanging(RootReport, property);
                EditorContextHelper.EditValue((ComponentDesigner)designerHost.GetDesigner(RootReport), RootReport, collectionName);
                changeServ.OnComponentChanged(RootReport, property, null, null);
            } finally {
                transaction.Commit();
            }
        }
        /// <summary>
        /// Removes the listed components from both the designer container and the report collection
        /// after the user confirms.
        /// </summary>
        void RemoveAllComponents<T>(List<T> componentForClear, string collectionName, ReportStringId textId, Action<T> removeFromCollectionAction)
            where T : Component {
            // An empty list returns without prompting, which also covers the case where every item
            // is locked.
            if(componentForClear.Count == 0)
                return;
            // The second button, No, is the default, so pressing Enter cancels the removal.
            if(XtraMessageBox.Show(DesignLookAndFeelHelper.GetLookAndFeel(designerHost), ReportLocalizer.GetString(textId), ReportLocalizer.GetString(ReportStringId.MsgResultConfirmation), MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            string desc = string.Format("{0} {1}", "Change", collectionName);
            DesignerTransaction transaction = designerHost.CreateTransaction(desc);
            try {
                var property = Accessor.GetPropertyDescriptor(RootReport, collectionName);
                changeServ.OnComponentChanging(RootReport, property);
                foreach(T component in componentForClear) {
                    // Each component is removed from the container before the collection callback
                    // runs, all between a single pair of change notifications.
                    DesignToolHelper.RemoveFromContainer(designerHost, component);
                    removeFromCollectionAction(component);
                }
                changeServ.OnComponentChanged(RootReport, property, null, null);
            } finally {
                transaction.Commit();
            }
            // Selection moves to the report, since the removed components may have been selected.
            selectionServ.SetSelectedComponents(new[] { RootReport });
        }
        List<T> GetComponentsForClear<T>(IEnumerable<T> source) where T : Component {
            LockService lockService = LockService.GetInstance(designerHost);
            // Materialized with ToList so the filtered set stays fixed while the removal loop
            // changes the collection it came from.
            var components = source.Where(lockService.CanDeleteComponent).ToList();
            return components;
        }
    }
}
