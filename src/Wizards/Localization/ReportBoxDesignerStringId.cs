/*
 * Ids of the report wizard's texts.
 */
namespace DevExpress.XtraReports.Wizards.Localization {
	public enum ReportBoxDesignerStringId {
		Wizard_WindowTitleReport,
		Wizard_ConfigureCrossTabPage_Description,
	}
}
