/*
 * Switches the report shown in the designer between translations. It saves the current language's
 * translation before applying another, and reports whether editing must be blocked. It can also
 * drop translations whose culture fails a test.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Data.Utils;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    class LocalizationService : ILocalizationService {

        protected IServiceProvider ServProvider { get; private set; }

        string language;
        XtraReport report;
        /// <summary>
        /// Looked up from the designer host's root component on first use and cached. It stays null
        /// while no host or report root exists, and the lookup is retried on the next access.
        /// </summary>
        XtraReport Report {
            get {
                if(report == null) {
                    IDesignerHost host = ServProvider.GetService<IDesignerHost>();
                    report = host?.RootComponent as XtraReport;
                }
                return report;
            }
        }

        public bool RestrictsEditing {
            // Any language other than "Default" blocks editing; only under "Default" does the
            // report's own localized state decide.
            get { return language != "Default" || Report.IsLocalized(); }
        }
        public virtual bool ShowLocalizableProperties { get; set; }
        public string Language {
            get { return language; }
            set {
                // Assigning the same value does nothing. Otherwise the outgoing language is saved
                // before the new one is applied, so edits made under it are kept.
                if(language != value) {
                    SaveLocalization(language);
                    ApplyLocalization(value);
                }
            }
        }

        public LocalizationService(IServiceProvider servProvider, string language = "Default") {
            this.ServProvider = servProvider;
            this.language = language;
        }
        public void SaveLocalization(string culture) {
            Report?.SaveLocalization(culture, false);
        }
        public void ApplyLocalization(string culture) {
            // The apply runs inside ExecuteWithoutUndo. The language field changes only after it
            // returns.
            ServProvider.ExecuteWithoutUndo(() => {
                Report.ApplyLocalization(culture);
            });
            language = culture;
        }

        public void FilterLocalizations(Predicate<string> predicate) {
            var locItems = Report?.LocalizationItems;
            if(locItems == null) return;
            // Walks from the end so RemoveAt never shifts unvisited items. With three items,
            // removing index 2 leaves indexes 0 and 1 in place.
            for(int i = locItems.Count - 1; i >= 0; i--) {
                string lang = locItems[i].Culture;
                if(!predicate(lang))
                    locItems.RemoveAt(i);
            }
        }
    }
}
