/*
 * Ids for the label texts of the report generator wizard pages.
 */
namespace DevExpress.XtraReports.ReportGeneration.Wizard.Localization {
	public enum ReportGeneratorWizardStringId {
		Wizard_EndPageLabelText,
		Wizard_StartPageLabelText,
		Wizard_OptionsGeneralLabelText,
		Wizard_OptionsGroupingLabelText,
		Wizard_OptionsStyledText,
	}
}
