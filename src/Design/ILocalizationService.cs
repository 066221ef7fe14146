/*
 * A contract for designer localization: a current language, display flags, and applying, filtering
 * or saving localization by culture.
 */
using System;

namespace DevExpress.XtraReports.Design {
    public interface ILocalizationService {
        bool ShowLocalizableProperties { get; set; }
        bool RestrictsEditing { get; }
        string Language { get; set; }
        void ApplyLocalization(string culture);
        void FilterLocalizations(Predicate<string> predicate);
        void SaveLocalization(string culture);
    }
}
