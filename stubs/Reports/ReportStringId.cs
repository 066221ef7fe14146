/*
 * Stand-in for the reporting engine's localized string ids.
 */
namespace DevExpress.XtraReports {
	public enum ReportStringId {
		UD_NewParameter,
		UD_NameInUse,
		UD_ExpressionEditorCategoryFields,
		UD_ExpressionEditorCategoryReportItems,
		UD_ExpressionEditorCategoryValues,
		UD_StyleAppearance,
		UD_Behavior
	}
}
