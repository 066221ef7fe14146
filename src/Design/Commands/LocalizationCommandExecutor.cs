/*
 * Runs the designer's localization commands: switching the report language and toggling whether
 * localizable properties are shown. The toggle state lives in the ILocalizationService, fetched
 * lazily from the designer host. The language change and the static ModifyReportLocalization go
 * through designer transactions with component change notifications, so each is recorded as one
 * change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Data.Utils;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports.Design.Commands {
    public class LocalizationCommandExecutor : CommandExecutorBase {
        ILocalizationService localizationService;

        ILocalizationService LocalizationService {
            get {
                // The service is cached after the first successful lookup; while the host or
                // service is missing, the lookup is repeated on each access.
                return localizationService ?? (localizationService = designerHost?.GetService<ILocalizationService>());
            }
        }

        bool ShowLocalizableProperties {
            // With no service the toggle reads as off, and setting it does nothing.
            get { return LocalizationService?.ShowLocalizableProperties ?? false; }
            set { 
                if(LocalizationService != null) {
                    LocalizationService.ShowLocalizableProperties = value;
                }
            }
        }

        public LocalizationCommandExecutor(IDesignerHost designerHost)
            : base(designerHost) {
        }

        public void OnCommandStatus(object sender, EventArgs e) {
            var mc = (MenuCommand)sender;
            // Every command routed here is supported and enabled; only the
            // ShowLocalizableProperties toggle also carries a checked state.
            mc.Supported = true;
            mc.Enabled = true;
            if(Equals(mc.CommandID, LocalizationCommands.ShowLocalizableProperties)) {
                mc.Checked = ShowLocalizableProperties;
            }
        }

        public override void ExecCommand(CommandID cmdID) {
            if(cmdID == LocalizationCommands.Language) {
                // The language comes from the command parameter, with "Default" passed to
                // GetParameter; any command other than these two does nothing.
                string xrLanguage = GetParameter<string>("Default");
                ChangeProperty("XRLanguage", () =>  reportDesigner.XRLanguage = xrLanguage);
                return;
            } 
            if(cmdID == LocalizationCommands.ShowLocalizableProperties) {
                ShowLocalizableProperties = !ShowLocalizableProperties;
            }
        }

        /// <summary>
        /// The change is bracketed by changing and changed notifications on the root report and
        /// then committed; any exception cancels the transaction and is not rethrown.
        /// </summary>
        void ChangeProperty(string propertyName, Action modifyProperty) {
            var t = designerHost.CreateTransaction(string.Format("Set property '{0}'", propertyName));
            try {
                RaiseComponentChanging(RootReport, propertyName);
                modifyProperty();
                RaiseComponentChanged(RootReport, propertyName);
                t.Commit();
            } catch {
                t.Cancel();
            }
        }
        public static void ModifyReportLocalization(XtraReport report, IEnumerable<LocalizationItem> localizationItems,
                                                    string selectedLanguage, IDesignerHost designerHost) {
            var changeService = designerHost.GetService<IComponentChangeService>();
            var localizationService = designerHost.GetService<ILocalizationService>();

            // Returns without changing anything when no localization service is available or no
            // language is selected.
            if(localizationService == null || string.IsNullOrEmpty(selectedLanguage))
                return;
            DesignerTransaction transaction = designerHost.CreateTransaction(
                string.Format("Set property '{0}'", "LocalizationItems"));
            try {
                var descriptor = Accessor.GetPropertyDescriptor(report, "LocalizationItems");
                changeService.OnComponentChanging(report, descriptor);
                // The existing items are cleared before the new ones are added, so the collection
                // ends up holding exactly localizationItems.
                report.LocalizationItems.Clear();
                report.LocalizationItems.AddRange(localizationItems.ToArray());
                changeService.OnComponentChanged(report, descriptor, null, null);

                // The second notification uses the XRLanguage descriptor of the report's designer
                // but is raised for the report itself; both changes share one transaction.
                descriptor = Accessor.GetPropertyDescriptor(designerHost.GetDesigner(report), "XRLanguage");
                changeService.OnComponentChanging(report, descriptor);
                localizationService.ApplyLocalization(selectedLanguage);
                changeService.OnComponentChanged(report, descriptor, null, null);
                transaction.Commit();
            } catch {
                transaction.Cancel();
            }
        }
    }
}
