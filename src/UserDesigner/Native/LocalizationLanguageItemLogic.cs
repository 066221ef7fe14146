/*
 * Drives a ribbon lookup editor that shows and picks the report's current localization language.
 * Init fills the lookup with all cultures, storing each culture's Name and listing it by
 * DisplayName in ascending order. The shown value always comes from the design panel's
 * localization service. It is read again when the panel activates, when the item is reset, and
 * when a report's XRLanguage or Localization property changes. Selection changes are switched off
 * because the language belongs to the report, not to the selected elements.
 */
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner.Native {
    class LocalizationLanguageItemLogic : EditItemLogic {
        RepositoryItemLookUpEdit LookUpEdit {
            get { return (RepositoryItemLookUpEdit)BarEditItem.Edit; }
        }
        protected override bool UseSelectionChangedLogic {
            get { return false; }
        }
        string CurrentLanguage {
            // Falls back to an empty string when there is no panel, no localization service or no
            // language, so the editor is never given null.
            get { return DesignPanel?.GetService<ILocalizationService>()?.Language ?? string.Empty; }
        }
        public LocalizationLanguageItemLogic(CommandBarEditItem barEditItem)
            : base(barEditItem) {
        }
        protected override void OnDesignPanelActivated(object sender, System.EventArgs e) {
            base.OnDesignPanelActivated(sender, e);
            SetBarItemValue(CurrentLanguage);
        }
        public override void Init() {
            BarEditItem.AutoFillWidthInMenu = DefaultBoolean.False;
            LookUpEdit.DataSource = CultureItem.AllCultures;
            LookUpEdit.ValueMember = "Name";
            LookUpEdit.DisplayMember = "DisplayName";
            LookUpEdit.Columns.Add(new LookUpColumnInfo() { FieldName = "DisplayName", SortOrder = ColumnSortOrder.Ascending });
            LookUpEdit.ShowHeader = false;
        }
        /// <summary>
        /// The component is ignored. The result is never null, so UpdateBarItemValueFromComponents
        /// always shows the current language instead of resetting.
        /// </summary>
        protected override object GetValueFromComponent(object component) {
            return CurrentLanguage;
        }
        protected override void ResetBarItemValue() {
            SetBarItemValue(CurrentLanguage);
        }
        protected override bool RefreshOnComponentChanged(object component, string propertyName) {
            return component is XtraReport && (propertyName == "XRLanguage" || propertyName == "Localization");
        }
    }
}
